/*
 * Describes one side of a fixture with names, colours, image links, toss and result flags and
 * bonus points, filled by Newtonsoft.Json. Fixture.HomeTeam and AwayTeam hold these.
 */
using System;


using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Scorecards
{
    public class Team
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("shortName")]
        public string ShortName { get; set; }

        /// <summary>
        /// Kept as the raw string, with no parsing into a colour type here.
        /// </summary>
        [JsonProperty("teamColor")]
        public string TeamColor { get; set; }

        [JsonProperty("logoUrl")]
        public Uri LogoUrl { get; set; }

        [JsonProperty("backgroundImageUrl")]
        public Uri BackgroundImageUrl { get; set; }

        [JsonProperty("teambadgeImageUrl")]
        public Uri TeambadgeImageUrl { get; set; }

        /// <summary>
        /// These flags are plain bools, so an absent key reads as false and cannot be told apart
        /// from an explicit false.
        /// </summary>
        [JsonProperty("isHomeTeam")]
        public bool IsHomeTeam { get; set; }

        [JsonProperty("isTossWinner")]
        public bool IsTossWinner { get; set; }

        [JsonProperty("isMatchWinner")]
        public bool IsMatchWinner { get; set; }

        [JsonProperty("battingBonus")]
        public long BattingBonus { get; set; }

        [JsonProperty("bowlingBonus")]
        public long BowlingBonus { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }
    }
}
