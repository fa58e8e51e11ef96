/*
 * Holds one innings of a fixture, with its batsmen, bowlers and wickets lists, its totals and
 * extras, and a Partnership, all deserialized by Newtonsoft.Json. FixtureId points back to the
 * owning Fixture. BattingTeamId and BowlingTeamId can be matched against Team.Id to tie the
 * innings to both sides.
 */
using System.Collections.Generic;


using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Scorecards
{
    public class Inning
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("fixtureId")]
        public long FixtureId { get; set; }

        [JsonProperty("inningNumber")]
        public long InningNumber { get; set; }

        [JsonProperty("battingTeamId")]
        public long BattingTeamId { get; set; }

        /// <summary>
        /// Batsman and Bowler entries name players only by PlayerId, so showing names means
        /// matching those ids against Player.Id.
        /// </summary>
        [JsonProperty("batsmen")]
        public IList<Batsman> Batsmen { get; set; }

        [JsonProperty("bowlingTeamId")]
        public long BowlingTeamId { get; set; }

        [JsonProperty("bowlers")]
        public IList<Bowler> Bowlers { get; set; }

        [JsonProperty("wickets")]
        public IList<Wicket> Wickets { get; set; }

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

        /// <summary>
        /// Taken as sent and not computed from ByesRuns, LegByesRuns, NoBalls, WideBalls and
        /// Penalties, so nothing here keeps those values in agreement.
        /// </summary>
        [JsonProperty("totalExtras")]
        public long TotalExtras { get; set; }

        [JsonProperty("wideBalls")]
        public long WideBalls { get; set; }

        [JsonProperty("oversBowled")]
        public string OversBowled { get; set; }

        [JsonProperty("runsScored")]
        public long RunsScored { get; set; }

        [JsonProperty("numberOfWicketsFallen")]
        public long NumberOfWicketsFallen { get; set; }

        [JsonProperty("day")]
        public long Day { get; set; }

        [JsonProperty("duckworthLewisOvers")]
        public string DuckworthLewisOvers { get; set; }

        [JsonProperty("partnership")]
        public Partnership Partnership { get; set; }

        /// <summary>
        /// Both rates are nullable doubles. A null means the payload gave no rate and should not be
        /// read as 0.0.
        /// </summary>
        [JsonProperty("requiredRunRate")]
        public double? RequiredRunRate { get; set; }

        [JsonProperty("currentRunRate")]
        public double? CurrentRunRate { get; set; }
    }
}
