/*
 * Builds the GET URL for a fixture's commentary feed, attaches the shared default headers, and
 * lets the injected IApiClient send the request and deserialize the reply. FixtureId is always
 * sent. The two nullable filters are sent only when set, and the format parameters always close
 * the query.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Au.Com.Cricket.ApiV2.Client;
using Au.Com.Cricket.ApiV2.Requests;
using Au.Com.Cricket.ApiV2.Responses;

namespace Au.Com.Cricket.ApiV2.Api
{
    public class CommentsApi
    {
        private readonly IApiClient _apiClient;

        public CommentsApi(IApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        public async Task<CommentsResponse> GetAsync(CommentsRequest request, CancellationToken token)
        {
            var builder = new StringBuilder();
            // TrimEnd stops a base URL that ends in '/' from producing a double slash before the
            // path.
            builder.Append(Settings.Instance.BaseUrl.TrimEnd('/')).Append("/mobile/views/comments?");
            builder.Append("FixtureId=").Append(request.FixtureId).Append("&");
            // Example: FixtureId 5, InningNumber 2 and LastOverNumber null give
            // ...comments?FixtureId=5&InningNumber=2&format=json&jsconfig=eccn.
            if (request.InningNumber != null)
                builder.Append("InningNumber=").Append(request.InningNumber).Append("&");
            if (request.LastOverNumber != null)
                builder.Append("LastOverNumber=").Append(request.LastOverNumber).Append("&");
            builder.Append("format=json&jsconfig=eccn");
            using (var httpRequest = new HttpRequestMessage())
            {
                httpRequest.Method = new HttpMethod("GET");
                httpRequest.RequestUri = new Uri(builder.ToString(), UriKind.RelativeOrAbsolute);
                Settings.Instance.SetDefaultHeaders(httpRequest);
                return await _apiClient.SendAsync<CommentsResponse>(httpRequest, token)
                    .ConfigureAwait(false);
            }
        }
    }
}
