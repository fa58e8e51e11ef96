/*
 * Holds one batter's line in a summary innings, bound by Newtonsoft.Json to the keys named in each
 * attribute. It is a thinner shape than the scorecard batsman, with no dismissal ids or batting
 * minutes.
 */
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Summary
{
    /// <summary>
    /// One batter's line on a summary innings.
    /// </summary>
    public class Batsman
    {
        [JsonProperty("playerId")]
        public long PlayerId { get; set; }

        [JsonProperty("ballsFaced")]
        public long BallsFaced { get; set; }

        [JsonProperty("dismissalText")]
        public string DismissalText { get; set; }

        [JsonProperty("battingStartDay")]
        public long BattingStartDay { get; set; }

        /// <summary>
        /// Fours, sixes and runs are nullable, so a value the reply leaves out stays null instead
        /// of reading as zero, and totals must skip nulls.
        /// </summary>
        [JsonProperty("foursScored")]
        public long? FoursScored { get; set; }

        [JsonProperty("sixesScored")]
        public long? SixesScored { get; set; }

        [JsonProperty("runsScored")]
        public long? RunsScored { get; set; }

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
