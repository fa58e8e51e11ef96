using System.Collections.Generic;
using Au.Com.Cricket.ApiV2.Responses.Summary;
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses
{
    /// <summary>
    /// One match's summary: the fixture with its innings and officials, and its players.
    /// </summary>
    public class SummaryResponse
    {
        [JsonProperty("responseError")]
        public bool ResponseError { get; set; }

        [JsonProperty("fixture")]
        public Fixture Fixture { get; set; }

        [JsonProperty("players")]
        public IList<Player> Players { get; set; }

        [JsonProperty("hasScoreCard")]
        public bool HasScoreCard { get; set; }
    }
}
