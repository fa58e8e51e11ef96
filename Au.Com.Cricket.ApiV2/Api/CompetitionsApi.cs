/*
 * Fetches the current competitions, or one competition's fixture lists, through the injected
 * IApiClient, then fills derived fields on the response. The list call flattens each tour entry
 * into its published child competitions and turns each non-tour entry into a TourCompetition of
 * its own. The single-competition call asks for up to 99 fixtures per state and takes Competition
 * from the first fixture it finds. Both read the base URL and headers from the Settings singleton,
 * and both post-process only when ResponseError is false.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Au.Com.Cricket.ApiV2.Client;
using Au.Com.Cricket.ApiV2.Requests;
using Au.Com.Cricket.ApiV2.Responses;
using System.Linq;
using Au.Com.Cricket.ApiV2.Responses.Competitions;

namespace Au.Com.Cricket.ApiV2.Api
{
    public class CompetitionsApi
    {
        private readonly IApiClient _apiClient;

        public CompetitionsApi(IApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        /// <summary>
        /// The request argument is never read; it only selects this overload over the
        /// CompetitionRequest one.
        /// </summary>
        public async Task<CompetitionsResponse> GetAsync(CompetitionsRequest request, CancellationToken token)
        {
            var builder = new StringBuilder();
            builder.Append(Settings.Instance.BaseUrl.TrimEnd('/')).Append("/competitions/current?");
            builder.Append("format=json&jsconfig=eccn");
            using (var httpRequest = new HttpRequestMessage())
            {
                httpRequest.Method = new HttpMethod("GET");
                httpRequest.RequestUri = new Uri(builder.ToString(), UriKind.RelativeOrAbsolute);
                Settings.Instance.SetDefaultHeaders(httpRequest);
                var response = await _apiClient.SendAsync<CompetitionsResponse>(httpRequest, token).ConfigureAwait(false);
                // When ResponseError is true, the response is returned as deserialized and
                // Competitions is left untouched.
                if (!response.ResponseError)
                {
                    // Competitions is rebuilt from CurrentCompetitionDetails in source order,
                    // replacing whatever the JSON put there.
                    response.Competitions = new List<TourCompetition>();
                    foreach (var currentCompetitionDetail in response.CurrentCompetitionDetails)
                    {
                        // A tour entry adds only its published TourCompetitions and is never added
                        // itself; for example, a tour with three children, two of them published,
                        // adds two items.
                        if (currentCompetitionDetail.IsTour)
                        {
                            foreach (var competition in currentCompetitionDetail.TourCompetitions)
                            {
                                if(competition.IsPublished)
                                    response.Competitions.Add(competition);
                            }
                            continue;
                        }
                        // CompetitionId is read through .Value, so a non-tour entry without an id
                        // throws here and no list is returned.
                        response.Competitions.Add(new TourCompetition
                        {
                            Id = currentCompetitionDetail.CompetitionId.Value,
                            Name = currentCompetitionDetail.Name,
                            Url = currentCompetitionDetail.SeriesUrl,
                            ImageUrl = currentCompetitionDetail.LogoUrl,
                            BannerImageUrl = currentCompetitionDetail.BannerUrl,
                            Order = currentCompetitionDetail.Order,
                            StartDateTime = currentCompetitionDetail.StartDateTime,
                            EndDateTime = currentCompetitionDetail.EndDateTime
                        });
                    }
                }
                return response;
            }
        }

        /// <summary>
        /// Single-competition overload: it queries the fixtures view filtered by CompetitionId
        /// rather than a competitions endpoint.
        /// </summary>
        public async Task<CompetitionResponse> GetAsync(CompetitionRequest request, CancellationToken token)
        {
            var builder = new StringBuilder();
            builder.Append(Settings.Instance.BaseUrl.TrimEnd('/')).Append("/mobile/views/fixtures?");
            builder.Append("CompetitionId=").Append(request.CompetitionId).Append("&");
            // Each fixture state is requested with a count of 99, so at most 99 upcoming,
            // in-progress and completed fixtures are asked for.
            builder.Append("UpcomingFixturesCount=99").Append("&");
            builder.Append("InProgressFixturesCount=99").Append("&");
            builder.Append("CompletedFixturesCount=99").Append("&");
            builder.Append("TeamIdFilterType=Inclusive").Append("&");
            builder.Append("format=json&jsconfig=eccn");
            using (var httpRequest = new HttpRequestMessage())
            {
                httpRequest.Method = new HttpMethod("GET");
                httpRequest.RequestUri = new Uri(builder.ToString(), UriKind.RelativeOrAbsolute);
                Settings.Instance.SetDefaultHeaders(httpRequest);
                var response = await _apiClient.SendAsync<CompetitionResponse>(httpRequest, token).ConfigureAwait(false);
                if (!response.ResponseError)
                {
                    // Upcoming fixtures take precedence over in-progress ones, then completed
                    // ones. If all three lists are empty, Competition stays null.
                    if (response.UpcomingFixtures.Any())
                        response.Competition = response.UpcomingFixtures[0].Competition;
                    else
                    {
                        if (response.InProgressFixtures.Any())
                            response.Competition = response.InProgressFixtures[0].Competition;
                        else response.Competition = response.CompletedFixtures.FirstOrDefault()?.Competition;
                    }
                }
                return response;
            }
        }
    }
}
