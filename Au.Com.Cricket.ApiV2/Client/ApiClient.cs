/*
 * Sends prepared HTTP requests and maps the reply to a typed result with Json.NET. A 200 body is
 * deserialized and a 204 yields default(T). Any other status raises ApiException carrying the body
 * text and the merged response and content headers. ReadResponseAsString chooses between buffering
 * the body as a string and deserializing straight from the stream. The received response is
 * disposed once SendAsync finishes, whichever branch it took.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Threading;

namespace Au.Com.Cricket.ApiV2.Client
{
    public class ApiClient : IApiClient
    {
        private readonly HttpClient _httpClient;
        /// <summary>
        /// The settings are built on first use, then shared by both read paths and every call.
        /// </summary>
        private readonly Lazy<JsonSerializerSettings> _settings;

        public ApiClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
            _settings = new Lazy<JsonSerializerSettings>(() => new JsonSerializerSettings());
        }

        /// <summary>
        /// When true, the body is read fully into a string before parsing, so a deserialization
        /// failure can report the raw text; otherwise the body is streamed and the text is not
        /// kept.
        /// </summary>
        public bool ReadResponseAsString { get; set; }

        private JsonSerializerSettings JsonSerializerSettings { get { return _settings.Value; } }

        private readonly struct ObjectResponseResult<T>
        {
            public ObjectResponseResult(T responseObject, string responseText)
            {
                Object = responseObject;
                Text = responseText;
            }

            public T Object { get; }

            public string Text { get; }
        }

        public async Task<T> SendAsync<T>(HttpRequestMessage request, CancellationToken token)
        {
            // ResponseHeadersRead returns as soon as the headers arrive and the body is read
            // later, which is why disposal waits for the finally block.
            var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false);
            try
            {
                // Content headers are copied over response headers, so a key present in both ends
                // up with the content header's values.
                var headers = Enumerable.ToDictionary(response.Headers, h => h.Key, h => h.Value);
                if (response.Content != null && response.Content.Headers != null)
                {
                    foreach (var item in response.Content.Headers)
                        headers[item.Key] = item.Value;
                }
                var status = ((int)response.StatusCode).ToString();
                if (status == "200")
                {
                    var objectResponse = await ReadObjectResponseAsync<T>(response, headers).ConfigureAwait(false);
                    return objectResponse.Object;
                }
                // Example: a 404 or a 201 lands here and throws with the body text; a 204 skips
                // this and returns default(T).
                if (status != "200" && status != "204")
                {
                    var responseData = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    throw new ApiException("The HTTP status code of the response was not expected (" + (int)response.StatusCode + ").", (int)response.StatusCode, responseData, headers, null);
                }
                return default;
            }
            finally
            {
                response?.Dispose();
            }
        }

        private async Task<ObjectResponseResult<T>> ReadObjectResponseAsync<T>(HttpResponseMessage response, IReadOnlyDictionary<string, IEnumerable<string>> headers)
        {
            if (response?.Content == null)
            {
                // No content yields default(T), for example null for a reference type, instead of
                // an exception.
                return new ObjectResponseResult<T>(default, string.Empty);
            }

            if (ReadResponseAsString)
            {
                var responseText = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    var typedBody = JsonConvert.DeserializeObject<T>(responseText, JsonSerializerSettings);
                    return new ObjectResponseResult<T>(typedBody, responseText);
                }
                catch (JsonException exception)
                {
                    var message = "Could not deserialize the response body string as " + typeof(T).FullName + ".";
                    // JsonException is wrapped so callers need to catch only ApiException; the
                    // full text is kept in Response.
                    throw new ApiException(message, (int)response.StatusCode, responseText, headers, exception);
                }
            }
            else
            {
                try
                {
                    using (var responseStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                    using (var streamReader = new StreamReader(responseStream))
                    using (var jsonTextReader = new JsonTextReader(streamReader))
                    {
                        var serializer = JsonSerializer.Create(JsonSerializerSettings);
                        var typedBody = serializer.Deserialize<T>(jsonTextReader);
                        return new ObjectResponseResult<T>(typedBody, string.Empty);
                    }
                }
                catch (JsonException exception)
                {
                    var message = "Could not deserialize the response body stream as " + typeof(T).FullName + ".";
                    // The stream path never held the text, so Response is empty here.
                    throw new ApiException(message, (int)response.StatusCode, string.Empty, headers, exception);
                }
            }
        }
    }
}
