/*
 * Retrieves competition data from the cricket API: the list of competitions, one competition by
 * id, and a competition's standings. The API clients are resolved from the app container while the
 * service is being constructed. Each call runs inside a try block. It returns State.Success with
 * the response, or State.Error with null when the call throws or the response reports an error, so
 * callers must check the state first.
 */
using CricketApi = Au.Com.Cricket.ApiV2.Api;
using CricketApiRequests = Au.Com.Cricket.ApiV2.Requests;
using CricketApiResponses = Au.Com.Cricket.ApiV2.Responses;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cricket.App.Services
{
    public class SeriesService : ISeriesService
    {
        /// <summary>
        /// Serves both GetSeriesAsync overloads; the request type passed in decides which API call
        /// is made.
        /// </summary>
        private readonly CricketApi.CompetitionsApi _competitionsApi = Startup.IoCContainer.Resolve<CricketApi.CompetitionsApi>();
        private readonly CricketApi.StandingsApi _standingsApi = Startup.IoCContainer.Resolve<CricketApi.StandingsApi>();

        public async Task<Tuple<State, CricketApiResponses.CompetitionsResponse>> GetSeriesAsync()
        {
            try
            {
                // The request has no filters set.
                var request = new CricketApiRequests.CompetitionsRequest();
                // A newly constructed token cannot be cancelled, so the request runs until the
                // client finishes or fails.
                var response = await _competitionsApi.GetAsync(request, new CancellationToken());
                if (response.ResponseError)
                {
                    throw new Exception();
                }

                return new Tuple<State, CricketApiResponses.CompetitionsResponse>(State.Success, response);
            }
            catch (Exception)
            {
                return new Tuple<State, CricketApiResponses.CompetitionsResponse>(State.Error, null);
            }
        }

        /// <summary>
        /// This overload looks up one competition, with seriesId sent as CompetitionId.
        /// </summary>
        public async Task<Tuple<State, CricketApiResponses.CompetitionResponse>> GetSeriesAsync(int seriesId)
        {
            try
            {
                var request = new CricketApiRequests.CompetitionRequest { CompetitionId = seriesId };
                var response = await _competitionsApi.GetAsync(request, new CancellationToken());
                if (response.ResponseError)
                {
                    throw new Exception();
                }

                return new Tuple<State, CricketApiResponses.CompetitionResponse>(State.Success, response);
            }
            catch (Exception)
            {
                return new Tuple<State, CricketApiResponses.CompetitionResponse>(State.Error, null);
            }
        }

        public async Task<Tuple<State, CricketApiResponses.StandingsResponse>> GetStandingsAsync(int seriesId)
        {
            try
            {
                var request = new CricketApiRequests.StandingsRequest { CompetitionId = seriesId };
                var response = await _standingsApi.GetAsync(request, new CancellationToken());
                if (response.ResponseError)
                {
                    throw new Exception();
                }

                return new Tuple<State, CricketApiResponses.StandingsResponse>(State.Success, response);
            }
            catch (Exception)
            {
                // Exception details are dropped, so callers cannot tell a network failure from an
                // error the API reported.
                return new Tuple<State, CricketApiResponses.StandingsResponse>(State.Error, null);
            }
        }
    }
}
