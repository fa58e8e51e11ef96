/*
 * Declares async match lookups, each returning a State flag paired with the API response, so
 * callers can check the outcome before using the data.
 */
using System;
using System.Threading.Tasks;
using Au.Com.Cricket.ApiV2.Responses;

namespace Cricket.App.Services
{
    public interface IMatchesService
    {
        Task<Tuple<State, FixturesResponse>> GetMatchesAsync();

        Task<Tuple<State, SummaryResponse>> GetMatchOverviewAsync(int matchId);

        Task<Tuple<State, CommentsResponse>> GetMatchCommentsAsync(int matchId, int? inningNumber, int? lastOverNumber);

        Task<Tuple<State, ScorecardResponse>> GetMatchScorecardAsync(int matchId);
    }
}
