/*
 * Holds one bowler's figures in a summary innings, bound by Newtonsoft.Json. Unlike the scorecard
 * bowler, it has no ball or dot-ball counts, and its order is not nullable.
 */
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Summary
{
    /// <summary>
    /// One bowler's figures within a summary innings.
    /// </summary>
    public class Bowler
    {
        [JsonProperty("playerId")]
        public long PlayerId { get; set; }

        /// <summary>
        /// Overs arrive as display text, and no ball count sits beside them here, so any arithmetic
        /// has to parse this string first.
        /// </summary>
        [JsonProperty("oversBowled")]
        public string OversBowled { get; set; }

        [JsonProperty("maidensBowled")]
        public long MaidensBowled { get; set; }

        [JsonProperty("noBalls")]
        public long NoBalls { get; set; }

        [JsonProperty("wideBalls")]
        public long WideBalls { get; set; }

        [JsonProperty("order")]
        public long Order { get; set; }

        [JsonProperty("runsConceded")]
        public long RunsConceded { get; set; }

        [JsonProperty("wicketsTaken")]
        public long WicketsTaken { get; set; }

        [JsonProperty("isOnStrike")]
        public bool IsOnStrike { get; set; }

        [JsonProperty("economy")]
        public double Economy { get; set; }
    }
}
