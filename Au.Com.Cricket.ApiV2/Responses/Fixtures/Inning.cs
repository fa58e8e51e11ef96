/*
 * Holds one innings of a fixture: batting and bowling team ids, declaration and forfeit flags,
 * overnight score, each kind of extra, overs, runs, wickets and run rates. FixtureId refers back
 * to the owning Fixture. All values are stored as received, with nothing derived. TotalExtras is
 * not recomputed from the parts: byes 2, leg byes 1 and wides 3 arriving with totalExtras 5 leaves
 * 5 stored.
 */
namespace Au.Com.Cricket.ApiV2.Responses.Fixtures
{
    using Newtonsoft.Json;

    public class Inning
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("fixtureId")]
        public long FixtureId { get; set; }

        /// <summary>
        /// InningNumber is the innings' position within the match and is separate from Id, which
        /// identifies the innings record.
        /// </summary>
        [JsonProperty("inningNumber")]
        public long InningNumber { get; set; }

        [JsonProperty("battingTeamId")]
        public long BattingTeamId { get; set; }

        [JsonProperty("bowlingTeamId")]
        public long BowlingTeamId { get; set; }

        [JsonProperty("isDeclared")]
        public bool IsDeclared { get; set; }

        [JsonProperty("isFollowOn")]
        public bool IsFollowOn { get; set; }

        [JsonProperty("isForfeited")]
        public bool IsForfeited { get; set; }

        [JsonProperty("overnightRuns")]
        public long OvernightRuns { get; set; }

        [JsonProperty("overnightWickets")]
        public long OvernightWickets { get; set; }

        [JsonProperty("byesRuns")]
        public long ByesRuns { get; set; }

        [JsonProperty("legByesRuns")]
        public long LegByesRuns { get; set; }

        [JsonProperty("noBalls")]
        public long NoBalls { get; set; }

        [JsonProperty("penalties")]
        public long Penalties { get; set; }

        [JsonProperty("totalExtras")]
        public long TotalExtras { get; set; }

        [JsonProperty("wideBalls")]
        public long WideBalls { get; set; }

        /// <summary>
        /// OversBowled is a string and not a number, so it must be parsed before any arithmetic on
        /// it.
        /// </summary>
        [JsonProperty("oversBowled")]
        public string OversBowled { get; set; }

        [JsonProperty("runsScored")]
        public long RunsScored { get; set; }

        /// <summary>
        /// CurrentRunRate is a non-nullable double and reads as 0 when absent. RequiredRunRate
        /// below is nullable, so it can be null, for example in an innings with no target.
        /// </summary>
        [JsonProperty("currentRunRate")]
        public double CurrentRunRate { get; set; }

        [JsonProperty("numberOfWicketsFallen")]
        public long NumberOfWicketsFallen { get; set; }

        [JsonProperty("day")]
        public long Day { get; set; }

        /// <summary>
        /// DuckworthLewisOvers is kept as text, in the same way as OversBowled.
        /// </summary>
        [JsonProperty("duckworthLewisOvers")]
        public string DuckworthLewisOvers { get; set; }

        [JsonProperty("requiredRunRate")]
        public double? RequiredRunRate { get; set; }
    }
}
