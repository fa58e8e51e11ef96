/*
 * Newtonsoft.Json reads the upcoming, in-progress and completed fixtures from three keys of one
 * reply, and CompetitionResponse extends this class. A list the reply omits stays null, not empty.
 */
using System.Collections.Generic;
using Au.Com.Cricket.ApiV2.Responses.Fixtures;
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses
{
    /// <summary>
    /// Fixtures split by state.
    /// </summary>
    public class FixturesResponse
    {
        [JsonProperty("responseError")]
        public bool ResponseError { get; set; }

        [JsonProperty("upcomingFixtures")]
        public IList<Fixture> UpcomingFixtures { get; set; }

        [JsonProperty("inProgressFixtures")]
        public IList<Fixture> InProgressFixtures { get; set; }

        [JsonProperty("completedFixtures")]
        public IList<Fixture> CompletedFixtures { get; set; }
    }
}
