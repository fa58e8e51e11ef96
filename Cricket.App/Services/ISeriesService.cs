/*
 * Declares async series lookups, for all series, one series by id, or its standings, each paired
 * with a State outcome flag.
 */
using System;
using System.Threading.Tasks;
using Au.Com.Cricket.ApiV2.Responses;

namespace Cricket.App.Services
{
    public interface ISeriesService
    {
        Task<Tuple<State, CompetitionsResponse>> GetSeriesAsync();

        Task<Tuple<State, CompetitionResponse>> GetSeriesAsync(int seriesId);

        Task<Tuple<State, StandingsResponse>> GetStandingsAsync(int seriesId);
    }
}
