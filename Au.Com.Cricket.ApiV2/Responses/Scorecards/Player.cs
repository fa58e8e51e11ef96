/*
 * Describes one player with roles, names, batting and bowling styles, biography and per-format
 * details, as Newtonsoft.Json fills it from JSON. Batsman, Bowler and Partnership name players
 * only by long PlayerId values, which can be matched against Id here. Each PlayerDetails entry
 * carries its own PlayerId as well.
 */
using System;
using System.Collections.Generic;


using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Scorecards
{
    public class Player
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("teamId")]
        public long TeamId { get; set; }

        [JsonProperty("isCaptain")]
        public bool IsCaptain { get; set; }

        [JsonProperty("isWicketKeeper")]
        public bool IsWicketKeeper { get; set; }

        /// <summary>
        /// IsTwelthMan and DidyouKnow follow the payload's key spelling, so a property can be
        /// renamed only if its JsonProperty string stays as it is.
        /// </summary>
        [JsonProperty("isTwelthMan")]
        public bool IsTwelthMan { get; set; }

        [JsonProperty("isManOfTheMatch")]
        public bool IsManOfTheMatch { get; set; }

        [JsonProperty("isManOfTheSeries")]
        public bool IsManOfTheSeries { get; set; }

        /// <summary>
        /// The order values are non-nullable longs, so an absent key yields 0 and a JSON null
        /// throws.
        /// </summary>
        [JsonProperty("manOfTheMatchOrder")]
        public long ManOfTheMatchOrder { get; set; }

        [JsonProperty("manOfTheSeriesOrder")]
        public long ManOfTheSeriesOrder { get; set; }

        [JsonProperty("order")]
        public long Order { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("middleName")]
        public string MiddleName { get; set; }

        [JsonProperty("initials")]
        public string Initials { get; set; }

        [JsonProperty("displayName")]
        public string DisplayName { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Each hand and bowling type comes twice, once as an id string and once as a text string.
        /// They are separate properties, and nothing here keeps them consistent.
        /// </summary>
        [JsonProperty("battingHandId")]
        public string BattingHandId { get; set; }

        [JsonProperty("bowlingHandId")]
        public string BowlingHandId { get; set; }

        [JsonProperty("bowlingTypeId")]
        public string BowlingTypeId { get; set; }

        [JsonProperty("battingHand")]
        public string BattingHand { get; set; }

        [JsonProperty("bowlingHand")]
        public string BowlingHand { get; set; }

        [JsonProperty("bowlingType")]
        public string BowlingType { get; set; }

        /// <summary>
        /// Dob and Height stay strings as sent, so any date or number use needs parsing by the
        /// caller.
        /// </summary>
        [JsonProperty("dob")]
        public string Dob { get; set; }

        [JsonProperty("birthPlace")]
        public string BirthPlace { get; set; }

        [JsonProperty("imageUrl")]
        public Uri ImageUrl { get; set; }

        [JsonProperty("height")]
        public string Height { get; set; }

        [JsonProperty("didyouKnow")]
        public string DidyouKnow { get; set; }

        [JsonProperty("bio")]
        public string Bio { get; set; }

        [JsonProperty("playerDetails")]
        public IList<PlayerDetail> PlayerDetails { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }
    }
}
