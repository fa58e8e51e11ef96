/*
 * Holds one set of boolean flags per competitionId. The flag names line up with the counters in
 * Standing: played, won, drawn, tied, lost, no result, bonus, points, net run rate and deducted
 * points. Every flag is a non-nullable bool, so any key missing from the JSON reads as false.
 */
namespace Au.Com.Cricket.ApiV2.Responses.Competitions
{
    using Newtonsoft.Json;

    public class StandingsFlag
    {
        [JsonProperty("competitionId")]
        public long CompetitionId { get; set; }

        [JsonProperty("hasPlayed")]
        public bool HasPlayed { get; set; }

        [JsonProperty("hasWon")]
        public bool HasWon { get; set; }

        [JsonProperty("hasDrawn")]
        public bool HasDrawn { get; set; }

        [JsonProperty("hasTied")]
        public bool HasTied { get; set; }

        [JsonProperty("hasLost")]
        public bool HasLost { get; set; }

        [JsonProperty("hasNoResult")]
        public bool HasNoResult { get; set; }

        [JsonProperty("hasBonus")]
        public bool HasBonus { get; set; }

        [JsonProperty("hasPoints")]
        public bool HasPoints { get; set; }

        [JsonProperty("hasNetRunRate")]
        public bool HasNetRunRate { get; set; }

        [JsonProperty("hasDeductedPoints")]
        public bool HasDeductedPoints { get; set; }
    }
}
