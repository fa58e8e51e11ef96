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
  public class FixturesApi
  {

    private readonly IApiClient _apiClient;

    /// <summary>
    /// Initializes a new instance of the <see cref="FixturesApi"/> class
    /// </summary>
    /// <param name="apiClient"></param>
    public FixturesApi(IApiClient apiClient)
    {
      _apiClient = apiClient;
    }

    /// <summary>
    /// Ms Mobile Views Domain / Fixtures / List
    /// </summary>
    /// <param name="request">Required fields</param>
    /// <param name="token">The token to monitor for cancellation requests</param>
    public async Task<FixturesResponse> GetAsync(
      FixturesRequest request,
      CancellationToken token
    )
    {
      StringBuilder sb = new StringBuilder();
      // TrimEnd keeps exactly one slash between the base address and the path.
      sb.Append(Settings.Instance.BaseUrl.TrimEnd('/')).Append("/mobile/views/fixtures?");
      // The three counts are sent in their plain string form with no range check, so zero or
      // negative values reach the server as given.
      sb.Append("UpcomingFixturesCount=").Append(request.UpcomingFixturesCount).Append("&");
      sb.Append("InProgressFixturesCount=").Append(request.InProgressFixturesCount).Append("&");
      sb.Append("CompletedFixturesCount=").Append(request.CompletedFixturesCount).Append("&");
      // The filter type is always Inclusive, yet no team ids are sent with it.
      sb.Append("TeamIdFilterType=Inclusive").Append("&");
      // This fixed suffix is shared by every endpoint here and comes last, so the parameters
      // before it can each end with '&'.
      sb.Append("format=json&jsconfig=eccn");

      using var httpRequest = new HttpRequestMessage
      {
        Method = new HttpMethod("GET"),
        RequestUri = new System.Uri(sb.ToString(), System.UriKind.RelativeOrAbsolute)
      };

      // Headers are applied after the address is built and before sending.
      Settings.Instance.SetDefaultHeaders(httpRequest);

      return await _apiClient.SendAsync<FixturesResponse>(httpRequest, token).ConfigureAwait(false);
    }

    /// <summary>
    /// Ms Mobile Views Domain / Fixtures / View
    /// </summary>
    /// <param name="request">Required fields</param>
    /// <param name="token">The token to monitor for cancellation requests</param>
    public async Task<SummaryResponse> GetAsync(
      FixtureRequest request,
      CancellationToken token = default(CancellationToken)
    )
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(Settings.Instance.BaseUrl.TrimEnd('/')).Append("/mobile/views/summary?");
      // FixtureId is appended without escaping, so its string form must already be valid in a
      // query.
      sb.Append("FixtureId=").Append(request.FixtureId).Append("&");
      sb.Append("format=json&jsconfig=eccn");

      using var httpRequest = new HttpRequestMessage
      {
        Method = new HttpMethod("GET"),
        RequestUri = new System.Uri(sb.ToString(), System.UriKind.RelativeOrAbsolute)
      };

      // Without this call the request goes out with none of the default headers.
      Settings.Instance.SetDefaultHeaders(httpRequest);

      return await _apiClient.SendAsync<SummaryResponse>(httpRequest, token).ConfigureAwait(false);
    }
  }
}
