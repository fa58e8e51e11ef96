/*
 * Newtonsoft.Json fills each property from the JSON key named in its attribute. A key the reply
 * lacks leaves false or null behind, so FixtureTitle, Inning and Players may all be null.
 */
using System.Collections.Generic;
using Au.Com.Cricket.ApiV2.Responses.Comments;
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses
{
    /// <summary>
    /// Ball-by-ball commentary of one innings of a fixture.
    /// </summary>
    public class CommentsResponse
    {
        [JsonProperty("responseError")]
        public bool ResponseError { get; set; }

        [JsonProperty("fixtureTitle")]
        public FixtureTitle FixtureTitle { get; set; }

        [JsonProperty("inning")]
        public Inning Inning { get; set; }

        [JsonProperty("players")]
        public IList<Player> Players { get; set; }
    }
}
