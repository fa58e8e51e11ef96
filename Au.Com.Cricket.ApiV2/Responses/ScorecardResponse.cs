using System.Collections.Generic;
using Au.Com.Cricket.ApiV2.Responses.Scorecards;
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses
{
    /// <summary>
    /// One match's scorecard: the fixture with its innings, batsmen and bowlers, and its players.
    /// </summary>
    public class ScorecardResponse
    {
        [JsonProperty("responseError")]
        public bool ResponseError { get; set; }

        [JsonProperty("fixture")]
        public Fixture Fixture { get; set; }

        [JsonProperty("players")]
        public IList<Player> Players { get; set; }
    }
}
