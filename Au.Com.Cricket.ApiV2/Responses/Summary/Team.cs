/*
 * Holds a team in summary responses with the same JSON keys as the scorecard Team. It is a
 * separate type in its own namespace, so the two must be changed together to stay alike.
 */
using System;


using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Summary
{
    public class Team
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("shortName")]
        public string ShortName { get; set; }

        [JsonProperty("teamColor")]
        public string TeamColor { get; set; }

        /// <summary>
        /// A JSON null for any of these links leaves the Uri null, so callers check before building
        /// image requests.
        /// </summary>
        [JsonProperty("logoUrl")]
        public Uri LogoUrl { get; set; }

        [JsonProperty("backgroundImageUrl")]
        public Uri BackgroundImageUrl { get; set; }

        [JsonProperty("teambadgeImageUrl")]
        public Uri TeambadgeImageUrl { get; set; }

        [JsonProperty("isHomeTeam")]
        public bool IsHomeTeam { get; set; }

        [JsonProperty("isTossWinner")]
        public bool IsTossWinner { get; set; }

        [JsonProperty("isMatchWinner")]
        public bool IsMatchWinner { get; set; }

        /// <summary>
        /// Bonus values are non-nullable longs, so a missing key gives 0 and a JSON null makes
        /// Newtonsoft.Json throw.
        /// </summary>
        [JsonProperty("battingBonus")]
        public long BattingBonus { get; set; }

        [JsonProperty("bowlingBonus")]
        public long BowlingBonus { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }
    }
}
