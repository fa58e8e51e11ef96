
/*
 * Holds one bowler's figures in an innings scorecard, mapped from JSON keys by Newtonsoft.Json
 * through the JsonProperty names.
 */
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Scorecards
{
    public class Bowler
    {
        [JsonProperty("playerId")]
        public long PlayerId { get; set; }

        /// <summary>
        /// Kept as the raw string from the payload rather than a number, so any arithmetic on overs
        /// needs its own parsing.
        /// </summary>
        [JsonProperty("oversBowled")]
        public string OversBowled { get; set; }

        [JsonProperty("maidensBowled")]
        public long MaidensBowled { get; set; }

        [JsonProperty("ballsBowled")]
        public long BallsBowled { get; set; }

        [JsonProperty("dotBalls")]
        public long DotBalls { get; set; }

        [JsonProperty("noBalls")]
        public long NoBalls { get; set; }

        [JsonProperty("wideBalls")]
        public long WideBalls { get; set; }

        /// <summary>
        /// The only nullable field here. A JSON null for any other number or flag in this class
        /// makes deserialization throw.
        /// </summary>
        [JsonProperty("order")]
        public int? Order { get; set; }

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
