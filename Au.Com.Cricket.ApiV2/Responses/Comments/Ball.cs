/*
 * Carries one delivery from a comments response, filled in by Newtonsoft.Json, which matches each
 * property to the JSON key named in its JsonProperty attribute. The nullable properties (player
 * ids, shot angle and magnitude, RunsConceded, RunsScored, DismissalPlayerId) become null when
 * their key is absent or null. BallNumber, IsWicket, Extras and Runs are plain value types that
 * fall back to 0 or false when their key is missing.
 */
namespace Au.Com.Cricket.ApiV2.Responses.Comments
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class Ball
    {
        [JsonProperty("ballDateTime")]
        public DateTime? BallDateTime { get; set; }

        /// <summary>
        /// This is a non-nullable long, so a JSON null here makes deserialization throw instead of
        /// giving 0.
        /// </summary>
        [JsonProperty("ballNumber")]
        public long BallNumber { get; set; }

        [JsonProperty("isWicket")]
        public bool IsWicket { get; set; }

        [JsonProperty("bowlerPlayerId")]
        public long? BowlerPlayerId { get; set; }

        [JsonProperty("battingPlayerId")]
        public long? BattingPlayerId { get; set; }

        [JsonProperty("nonStrikeBattingPlayerId")]
        public long? NonStrikeBattingPlayerId { get; set; }

        [JsonProperty("shotAngle")]
        public long? ShotAngle { get; set; }

        [JsonProperty("shotMagnitude")]
        public long? ShotMagnitude { get; set; }

        [JsonProperty("battingHandId")]
        public string BattingHandId { get; set; }

        [JsonProperty("fieldingPosition")]
        public string FieldingPosition { get; set; }

        [JsonProperty("runsConceded")]
        public long? RunsConceded { get; set; }

        [JsonProperty("extras")]
        public long Extras { get; set; }

        [JsonProperty("runs")]
        public long Runs { get; set; }

        [JsonProperty("runsScored")]
        public long? RunsScored { get; set; }

        /// <summary>
        /// Left null when the JSON has no comments key, so check it before enumerating.
        /// </summary>
        [JsonProperty("comments")]
        public IList<Comment> Comments { get; set; }

        [JsonProperty("dismissalTypeId")]
        public string DismissalTypeId { get; set; }

        [JsonProperty("dismissalPlayerId")]
        public long? DismissalPlayerId { get; set; }
    }
}
