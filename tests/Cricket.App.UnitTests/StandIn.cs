using System.Net;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cricket.App.UnitTests
{
    /// <summary>
    /// The stand-in server on a free loopback port, with a copy of its data file that a test may
    /// change; the client is pointed at it through CRICKET_API_BASE_URL.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        private readonly WebApplication _server;

        public StandIn()
        {
            DataFile = Path.GetTempFileName();
            _server = StandInServer.Build(new[] { "--urls", "http://127.0.0.1:0", "--data", DataFile });
            _server.StartAsync().GetAwaiter().GetResult();
            Url = _server.Urls.First();
            Reset();
            Startup.Init();
        }

        public string DataFile { get; }

        /// <summary>
        /// Changes the data the server answers from; Reset puts the shipped data back.
        /// </summary>
        public void Edit(Action<JsonNode> change)
        {
            var data = JsonNode.Parse(File.ReadAllText(DataFile));
            change(data);
            File.WriteAllText(DataFile, data.ToJsonString());
        }

        public void Reset()
        {
            File.Copy(Path.Combine(AppContext.BaseDirectory, "data.json"), DataFile, true);
            Environment.SetEnvironmentVariable("CRICKET_API_BASE_URL", Url);
        }

        public string Url { get; }

        public void Dispose()
        {
            _server.StopAsync().GetAwaiter().GetResult();
            File.Delete(DataFile);
        }
    }

    /// <summary>
    /// Answers every request with the given status and body, for the client's error paths.
    /// </summary>
    public sealed class CannedHandler : HttpMessageHandler
    {
        private readonly HttpStatusCode _status;
        private readonly string _body;

        public CannedHandler(HttpStatusCode status, string body)
        {
            _status = status;
            _body = body;
        }

        public Uri LastUri { get; private set; }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken token)
        {
            LastUri = request.RequestUri;
            return Task.FromResult(new HttpResponseMessage(_status) { Content = new StringContent(_body) });
        }
    }
}
