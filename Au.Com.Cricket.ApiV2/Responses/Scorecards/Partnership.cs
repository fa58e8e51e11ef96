
/*
 * Records the stand between two batsmen in an innings, with each side's balls, runs and strike
 * flag plus combined totals, as Newtonsoft.Json reads it into Inning.Partnership.
 */
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Scorecards
{
    public class Partnership
    {
        [JsonProperty("firstPlayerId")]
        public long FirstPlayerId { get; set; }

        [JsonProperty("firstPlayerBallsFaced")]
        public long FirstPlayerBallsFaced { get; set; }

        [JsonProperty("firstPlayerRunsScored")]
        public long FirstPlayerRunsScored { get; set; }

        [JsonProperty("firstPlayerIsOnStrike")]
        public bool FirstPlayerIsOnStrike { get; set; }

        [JsonProperty("secondPlayerId")]
        public long SecondPlayerId { get; set; }

        [JsonProperty("secondPlayerBallsFaced")]
        public long SecondPlayerBallsFaced { get; set; }

        [JsonProperty("secondPlayerRunsScored")]
        public long SecondPlayerRunsScored { get; set; }

        [JsonProperty("secondPlayerIsOnStrike")]
        public bool SecondPlayerIsOnStrike { get; set; }

        /// <summary>
        /// The totals are taken as sent, and nothing here checks them against the two players' runs
        /// or balls.
        /// </summary>
        [JsonProperty("totalRunsScored")]
        public long TotalRunsScored { get; set; }

        [JsonProperty("isCurrent")]
        public bool IsCurrent { get; set; }

        /// <summary>
        /// A non-nullable double, so a JSON null here fails deserialization, while a missing key
        /// leaves 0.
        /// </summary>
        [JsonProperty("runrate")]
        public double Runrate { get; set; }

        [JsonProperty("totalBallsFaced")]
        public long TotalBallsFaced { get; set; }
    }
}
