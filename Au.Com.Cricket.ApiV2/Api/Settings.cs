/*
 * Holds the base URL and default headers used by the API classes, which read Instance both to
 * build each request URL and to set headers before sending. Assigning Instance replaces the shared
 * settings, and reads and writes take the same lock.
 */
using System.Net.Http;

namespace Au.Com.Cricket.ApiV2.Api
{
  internal class Settings
  {
    private static Settings _instance;

    private static readonly object Padlock = new object();
    public static Settings Instance
    {
      get {
        lock (Padlock) {
            // Until a value is assigned, each read builds a new Settings, so the environment
            // variable is read again on every call.
            return _instance ?? new Settings();
        }
      }
      set
      {
        lock (Padlock) {
          _instance = value;
        }
      }
    }

    public Settings(string baseUrl = "https://apiv2.cricket.com.au/")
    {
      // CRICKET_API_BASE_URL, when set, points the client at another server.
      BaseUrl = System.Environment.GetEnvironmentVariable("CRICKET_API_BASE_URL") ?? baseUrl;
    }

    public string BaseUrl { get; }

    public void SetDefaultHeaders(HttpRequestMessage request) {
      // The Host header names the server that BaseUrl points to.
      request.Headers.Host = new System.Uri(BaseUrl).Authority;
      // TryParseAdd returns false on unparsable input rather than throwing, so a bad value is
      // skipped without error.
      request.Headers.AcceptLanguage.TryParseAdd("en-US;q=1.0");
      request.Headers.Accept.TryParseAdd("*/*");
      request.Headers.Connection.TryParseAdd("keep-alive");
      request.Headers.AcceptEncoding.TryParseAdd("br;q=1.0, gzip;q=0.9, deflate;q=0.8");
      request.Headers.UserAgent.TryParseAdd("Cricket/6.0.1 (com.cricketaustralia.CACricket; build:1.1360.146; iOS 13.6) Alamofire/5.1.0");
    }
  }
}
