using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Au.Com.Cricket.ApiV2.Client;
using Au.Com.Cricket.ApiV2.Responses;
using Newtonsoft.Json;
using Au.Com.Cricket.ApiV2.Requests;

namespace Au.Com.Cricket.ApiV2.Api
{
  /// <summary>
  /// Makes API calls related to Service operations
  /// </summary>
  public class ScorecardApi
  {

    private readonly IApiClient _apiClient;

    /// <summary>
    /// Initializes a new instance of the <see cref="ScorecardApi"/> class
    /// </summary>
    /// <param name="apiClient"></param>
    public ScorecardApi(IApiClient apiClient)
    {
      _apiClient = apiClient;
    }

    /// <param name="request">Required fields</param>
    /// <param name="token">The token to monitor for cancellation requests</param>
    public async Task<ScorecardResponse> GetAsync(
      ScorecardRequest request,
      CancellationToken token
    )
    {
      StringBuilder sb = new StringBuilder();
      // TrimEnd drops a trailing slash from the base address so the path joins with exactly one
      // slash, whether or not the configured value ends in one.
      sb.Append(Settings.Instance.BaseUrl.TrimEnd('/')).Append("/mobile/views/scorecard?");
      // FixtureId is appended as given, with no escaping, so its string form must already be valid
      // in a query.
      sb.Append("FixtureId=").Append(request.FixtureId).Append("&");
      // The format and jsconfig pair is sent on every call in this client and is kept last so each
      // parameter before it can end with '&'.
      sb.Append("format=json&jsconfig=eccn");

      using var httpRequest = new HttpRequestMessage
      {
        Method = new HttpMethod("GET"),
        RequestUri = new System.Uri(sb.ToString(), System.UriKind.RelativeOrAbsolute)
      };

      // Headers go on after the request is built and before sending; a request sent without this
      // call carries none of them.
      Settings.Instance.SetDefaultHeaders(httpRequest);

      // Deserialising and any failure handling are left to the injected client.
      return await _apiClient.SendAsync<ScorecardResponse>(httpRequest, token).ConfigureAwait(false);
    }
  }
}
