/*
 * Describes a team in competition responses: its ids, names, colour, image links and an active
 * flag. It is a separate type from Fixtures.Team and has no per-fixture fields.
 */
namespace Au.Com.Cricket.ApiV2.Responses.Competitions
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

        /// <summary>
        /// TeamColor is kept as a raw string; nothing here parses or checks its format.
        /// </summary>
        [JsonProperty("teamColor")]
        public string TeamColor { get; set; }

        [JsonProperty("logoUrl")]
        public Uri LogoUrl { get; set; }

        [JsonProperty("backgroundImageUrl")]
        public Uri BackgroundImageUrl { get; set; }

        /// <summary>
        /// The JSON key is spelled teambadgeImageUrl with a lower-case b, so a rename must keep the
        /// attribute text exactly as it is.
        /// </summary>
        [JsonProperty("teambadgeImageUrl")]
        public Uri TeambadgeImageUrl { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

        [JsonProperty("legacyTeamId")]
        public long LegacyTeamId { get; set; }
    }
}
