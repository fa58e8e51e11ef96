/*
 * Fetches match data from the cricket API, namely fixture lists, a single match summary, comments
 * and scorecards, and returns each result as a state and response pair. The API clients are
 * resolved from the app container in field initializers, so the container must be set up before a
 * MatchesService is created. Each method builds a request and awaits the client. Both a thrown
 * exception and a response flagged as an error become State.Error with a null response, so callers
 * must check the state before using the payload.
 */
using CricketApi = Au.Com.Cricket.ApiV2.Api;
using CricketApiRequests = Au.Com.Cricket.ApiV2.Requests;
using CricketApiResponses = Au.Com.Cricket.ApiV2.Responses;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cricket.App.Services
{
    public class MatchesService : IMatchesService
    {
        /// <summary>
        /// Field initializers run during construction, so if resolving a client throws, the
        /// constructor throws.
        /// </summary>
        private readonly CricketApi.CommentsApi _commentsApi = Startup.IoCContainer.Resolve<CricketApi.CommentsApi>();
        private readonly CricketApi.FixturesApi _fixturesApi = Startup.IoCContainer.Resolve<CricketApi.FixturesApi>();
        private readonly CricketApi.ScorecardApi _scorecardApi = Startup.IoCContainer.Resolve<CricketApi.ScorecardApi>();

        /// <summary>
        /// The nullable inning and over numbers are copied onto the request unchecked.
        /// </summary>
        public async Task<Tuple<State, CricketApiResponses.CommentsResponse>> GetMatchCommentsAsync(int matchId, int? inningNumber, int? lastOverNumber)
        {
            try
            {
                var request = new CricketApiRequests.CommentsRequest
                {
                    FixtureId = matchId,
                    InningNumber = inningNumber,
                    LastOverNumber = lastOverNumber
                };
                // A newly constructed CancellationToken cannot be cancelled, so callers have no
                // way to abort this request.
                var response = await _commentsApi.GetAsync(request, new CancellationToken());
                if (response.ResponseError)
                {
                    // Throwing here sends an error reported by the API through the same catch as a
                    // transport failure, giving a single error path.
                    throw new Exception();
                }

                return new Tuple<State, CricketApiResponses.CommentsResponse>(State.Success, response);
            }
            catch (Exception)
            {
                // The exception detail is discarded, and callers see only State.Error with a null
                // response.
                return new Tuple<State, CricketApiResponses.CommentsResponse>(State.Error, null);
            }
        }

        public async Task<Tuple<State, CricketApiResponses.FixturesResponse>> GetMatchesAsync()
        {
            try
            {
                // Asks for 10 upcoming, 20 in-progress and 10 completed fixtures in one call.
                var request = new CricketApiRequests.FixturesRequest { UpcomingFixturesCount = 10, InProgressFixturesCount = 20, CompletedFixturesCount = 10 };
                var response = await _fixturesApi.GetAsync(request, new CancellationToken());
                if (response.ResponseError)
                {
                    throw new Exception();
                }

                return new Tuple<State, CricketApiResponses.FixturesResponse>(State.Success, response);
            }
            catch (Exception)
            {
                return new Tuple<State, CricketApiResponses.FixturesResponse>(State.Error, null);
            }
        }

        public async Task<Tuple<State, CricketApiResponses.SummaryResponse>> GetMatchOverviewAsync(int matchId)
        {
            try
            {
                var request = new CricketApiRequests.FixtureRequest { FixtureId = matchId };
                // The fixtures client is called with a single-fixture request, and that overload
                // yields the summary response type rather than FixturesResponse.
                var response = await _fixturesApi.GetAsync(request, new CancellationToken());
                if (response.ResponseError)
                {
                    throw new Exception();
                }

                return new Tuple<State, CricketApiResponses.SummaryResponse>(State.Success, response);
            }
            catch (Exception)
            {
                return new Tuple<State, CricketApiResponses.SummaryResponse>(State.Error, null);
            }
        }

        public async Task<Tuple<State, CricketApiResponses.ScorecardResponse>> GetMatchScorecardAsync(int matchId)
        {
            try
            {
                var request = new CricketApiRequests.ScorecardRequest { FixtureId = matchId };
                // Follows the same success and error handling as the other methods, but against
                // the scorecard client.
                var response = await _scorecardApi.GetAsync(request, new CancellationToken());
                if (response.ResponseError)
                {
                    throw new Exception();
                }

                return new Tuple<State, CricketApiResponses.ScorecardResponse>(State.Success, response);
            }
            catch (Exception)
            {
                return new Tuple<State, CricketApiResponses.ScorecardResponse>(State.Error, null);
            }
        }
    }
}
