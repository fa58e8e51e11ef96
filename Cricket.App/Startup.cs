/*
 * Sets up the app's dependency container: one shared HttpClient that accepts gzip responses, the
 * API client and the API classes that use it, and the match and series services. Init must run
 * before anything reads IoCContainer.
 */
using System.Net;
using System.Net.Http;
using Au.Com.Cricket.ApiV2.Api;
using Au.Com.Cricket.ApiV2.Client;
using Cricket.App.Services;
using TinyIoC;

namespace Cricket.App
{
    public static class Startup
    {
        public static TinyIoCContainer IoCContainer { get; private set; }

        public static void Init()
        {
            // GZip decompression lets the client read gzip-compressed response bodies without
            // decoding them by hand.
            var httpClientHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };

            // Registering an instance means every resolve of HttpClient returns this same client.
            TinyIoCContainer.Current.Register(new HttpClient(httpClientHandler));

            TinyIoCContainer.Current.Register<IApiClient, ApiClient>();
            TinyIoCContainer.Current.Register<CommentsApi>();
            TinyIoCContainer.Current.Register<CompetitionsApi>();
            TinyIoCContainer.Current.Register<FixturesApi>();
            TinyIoCContainer.Current.Register<ScorecardApi>();
            TinyIoCContainer.Current.Register<StandingsApi>();

            TinyIoCContainer.Current.Register<IMatchesService, MatchesService>();
            TinyIoCContainer.Current.Register<ISeriesService, SeriesService>();

            // IoCContainer stays null until Init has run.
            IoCContainer = TinyIoCContainer.Current;
        }
    }
}
