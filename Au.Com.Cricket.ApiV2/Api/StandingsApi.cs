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
  public class StandingsApi
  {

    private readonly IApiClient _apiClient;

    /// <summary>
    /// Initializes a new instance of the <see cref="StandingsApi"/> class
    /// </summary>
    /// <param name="apiClient"></param>
    public StandingsApi(IApiClient apiClient)
    {
      _apiClient = apiClient;
    }

    /// <param name="request">Required fields</param>
    /// <param name="token">The token to monitor for cancellation requests</param>
    public async Task<StandingsResponse> GetAsync(
      StandingsRequest request,
      CancellationToken token
    )
    {
      StringBuilder sb = new StringBuilder();
      // TrimEnd keeps exactly one slash between the base address and the path, whatever the
      // configured value ends with.
      sb.Append(Settings.Instance.BaseUrl.TrimEnd('/')).Append("/mobile/views/standings?");
      // CompetitionId is appended without escaping, so its string form must already be valid in a
      // query.
      sb.Append("CompetitionId=").Append(request.CompetitionId).Append("&");
      // This shared suffix comes last, so each earlier parameter can end with '&'.
      sb.Append("format=json&jsconfig=eccn");

      using var httpRequest = new HttpRequestMessage
      {
        Method = new HttpMethod("GET"),
        RequestUri = new System.Uri(sb.ToString(), System.UriKind.RelativeOrAbsolute)
      };

      // Headers must be set before the request is handed to the client.
      Settings.Instance.SetDefaultHeaders(httpRequest);

      // Reading and typing the response body is done by the injected client.
      return await _apiClient.SendAsync<StandingsResponse>(httpRequest, token).ConfigureAwait(false);
    }
  }
}
