
/*
 * Pairs a fixture name with its score, both as plain strings mapped from JSON by Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Scorecards
{
    public class FixtureTitle
    {
        [JsonProperty("fixtureName")]
        public string FixtureName { get; set; }

        [JsonProperty("score")]
        public string Score { get; set; }
    }
}
