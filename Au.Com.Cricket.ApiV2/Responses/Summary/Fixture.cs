/*
 * Models the match described by a summary reply, tying Newtonsoft.Json keys to properties. The
 * competition, teams, venue, innings and officials are nested objects, and the rest are flat
 * fields. It is smaller than the scorecard Fixture, with no end time, game type or result type.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Summary
{
    /// <summary>
    /// The match as read from a summary reply, with its innings and officials.
    /// </summary>
    public class Fixture
    {
        [JsonProperty("competition")]
        public Competition Competition { get; set; }

        [JsonProperty("homeTeam")]
        public Team HomeTeam { get; set; }

        [JsonProperty("awayTeam")]
        public Team AwayTeam { get; set; }

        [JsonProperty("venue")]
        public Venue Venue { get; set; }

        /// <summary>
        /// Null when the reply leaves the innings out, so guard before indexing.
        /// </summary>
        [JsonProperty("innings")]
        public IList<Inning> Innings { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("startDateTime")]
        public DateTime StartDateTime { get; set; }

        [JsonProperty("isLive")]
        public bool IsLive { get; set; }

        [JsonProperty("isCompleted")]
        public bool IsCompleted { get; set; }

        [JsonProperty("isInProgress")]
        public bool IsInProgress { get; set; }

        [JsonProperty("resultText")]
        public string ResultText { get; set; }

        [JsonProperty("tossResult")]
        public string TossResult { get; set; }

        /// <summary>
        /// These flat team ids sit beside the nested HomeTeam and AwayTeam, and nothing here keeps
        /// the two in step.
        /// </summary>
        [JsonProperty("homeTeamId")]
        public long HomeTeamId { get; set; }

        [JsonProperty("awayTeamId")]
        public long AwayTeamId { get; set; }

        [JsonProperty("officials")]
        public IList<Official> Officials { get; set; }
    }
}
