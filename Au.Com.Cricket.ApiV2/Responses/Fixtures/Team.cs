/*
 * Describes a team as it appears in one fixture. It adds per-match flags (home side, toss winner,
 * match winner), batting and bowling bonus points and the FixtureId to the basic team fields. It
 * is a separate type from Competitions.Team, so values must be copied by hand if one is needed as
 * the other.
 */
namespace Au.Com.Cricket.ApiV2.Responses.Fixtures
{
    using System;
    using Newtonsoft.Json;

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
        /// The bonus counts are non-nullable longs, so a missing key reads as 0 bonus points.
        /// </summary>
        [JsonProperty("battingBonus")]
        public long BattingBonus { get; set; }

        [JsonProperty("bowlingBonus")]
        public long BowlingBonus { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

        [JsonProperty("legacyTeamId")]
        public long LegacyTeamId { get; set; }

        /// <summary>
        /// FixtureId should match the Id of the Fixture that contains this team, but nothing here
        /// checks that.
        /// </summary>
        [JsonProperty("fixtureId")]
        public long FixtureId { get; set; }
    }
}
