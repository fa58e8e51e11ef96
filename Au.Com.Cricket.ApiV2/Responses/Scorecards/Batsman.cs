
/*
 * Holds one batsman's line in an innings scorecard. Newtonsoft.Json fills it by matching each JSON
 * key to the property whose JsonProperty attribute carries that name.
 */
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Scorecards
{
    public class Batsman
    {
        [JsonProperty("playerId")]
        public long PlayerId { get; set; }

        [JsonProperty("ballsFaced")]
        public long BallsFaced { get; set; }

        /// <summary>
        /// Nullable, so a JSON null deserializes here. A null sent to a plain long such as
        /// BallsFaced makes Newtonsoft.Json throw instead.
        /// </summary>
        [JsonProperty("bowledByPlayerId")]
        public long? BowledByPlayerId { get; set; }

        [JsonProperty("dismissalTypeId")]
        public string DismissalTypeId { get; set; }

        [JsonProperty("dismissedByPlayerId")]
        public long? DismissedByPlayerId { get; set; }

        [JsonProperty("dismissalText")]
        public string DismissalText { get; set; }

        [JsonProperty("battingStartDay")]
        public long BattingStartDay { get; set; }

        /// <summary>
        /// The scoring counts in this group are nullable and stay null when the payload sends null
        /// or leaves the key out, so callers should decide explicitly before treating null as zero.
        /// </summary>
        [JsonProperty("foursScored")]
        public long? FoursScored { get; set; }

        [JsonProperty("sixesScored")]
        public long? SixesScored { get; set; }

        [JsonProperty("runsScored")]
        public long? RunsScored { get; set; }

        [JsonProperty("battingMinutes")]
        public long? BattingMinutes { get; set; }

        [JsonProperty("isOnStrike")]
        public bool IsOnStrike { get; set; }

        [JsonProperty("isBatting")]
        public bool IsBatting { get; set; }

        [JsonProperty("battingOrder")]
        public long BattingOrder { get; set; }

        [JsonProperty("isOut")]
        public bool IsOut { get; set; }

        [JsonProperty("strikeRate")]
        public double? StrikeRate { get; set; }
    }
}
