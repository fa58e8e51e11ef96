/*
 * Holds one team's row in a competition table: its win, loss, tie and no-result counts, points,
 * deductions, position and net run rate. Every counter is a non-nullable long or double, so a
 * missing key reads as 0.
 */
namespace Au.Com.Cricket.ApiV2.Responses.Competitions
{
    using Newtonsoft.Json;

    public class Standing
    {
        /// <summary>
        /// Team here is Competitions.Team. TeamId and LegacyTeamId are also mapped separately, and
        /// this class never checks that they agree with the nested object.
        /// </summary>
        [JsonProperty("team")]
        public Team Team { get; set; }

        [JsonProperty("competitionId")]
        public long CompetitionId { get; set; }

        [JsonProperty("teamId")]
        public long TeamId { get; set; }

        [JsonProperty("groupName")]
        public string GroupName { get; set; }

        [JsonProperty("roundType")]
        public string RoundType { get; set; }

        [JsonProperty("deductions")]
        public long Deductions { get; set; }

        [JsonProperty("lost")]
        public long Lost { get; set; }

        [JsonProperty("matchTied")]
        public long MatchTied { get; set; }

        /// <summary>
        /// NetRunRate is a double so that fractional and negative rates survive deserialization;
        /// the class stores the value as received and does not compute it.
        /// </summary>
        [JsonProperty("netRunRate")]
        public double NetRunRate { get; set; }

        [JsonProperty("noResult")]
        public long NoResult { get; set; }

        [JsonProperty("played")]
        public long Played { get; set; }

        [JsonProperty("points")]
        public long Points { get; set; }

        [JsonProperty("position")]
        public long Position { get; set; }

        [JsonProperty("won")]
        public long Won { get; set; }

        [JsonProperty("legacyTeamId")]
        public long LegacyTeamId { get; set; }

        [JsonProperty("teamName")]
        public string TeamName { get; set; }
    }
}
