/*
 * Represents one innings inside a summary fixture, bound by Newtonsoft.Json, with team ids,
 * batting and bowling lists, extras and totals. It leaves out the scorecard innings' wickets,
 * partnership and current run rate.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Summary
{
    /// <summary>
    /// One innings of a summary fixture, with its batsmen and bowlers.
    /// </summary>
    public class Inning
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gives the order within the fixture; sort by this rather than relying on list order in
        /// the reply.
        /// </summary>
        [JsonProperty("inningNumber")]
        public long InningNumber { get; set; }

        [JsonProperty("battingTeamId")]
        public long BattingTeamId { get; set; }

        [JsonProperty("bowlingTeamId")]
        public long BowlingTeamId { get; set; }

        /// <summary>
        /// Either list can be null when the reply omits it.
        /// </summary>
        [JsonProperty("batsmen")]
        public IList<Batsman> Batsmen { get; set; }

        [JsonProperty("bowlers")]
        public IList<Bowler> Bowlers { get; set; }

        [JsonProperty("isDeclared")]
        public bool IsDeclared { get; set; }

        [JsonProperty("byesRuns")]
        public long ByesRuns { get; set; }

        [JsonProperty("legByesRuns")]
        public long LegByesRuns { get; set; }

        [JsonProperty("noBalls")]
        public long NoBalls { get; set; }

        /// <summary>
        /// Taken as sent, not summed here from byes, leg byes, no balls and wides.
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

        /// <summary>
        /// Nullable, so a missing rate stays null rather than reading as zero.
        /// </summary>
        [JsonProperty("requiredRunRate")]
        public double? RequiredRunRate { get; set; }
    }
}
