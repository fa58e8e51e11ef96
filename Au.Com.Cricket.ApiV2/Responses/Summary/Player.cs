/*
 * Holds the few player fields a summary needs, bound by Newtonsoft.Json: the ids, display name,
 * image and match award flag.
 */
using System;

using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Summary
{
    /// <summary>
    /// Player of a team in a summary fixture.
    /// </summary>
    public class Player
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// The team is linked by id only.
        /// </summary>
        [JsonProperty("teamId")]
        public long TeamId { get; set; }

        [JsonProperty("isManOfTheMatch")]
        public bool IsManOfTheMatch { get; set; }

        [JsonProperty("displayName")]
        public string DisplayName { get; set; }

        [JsonProperty("imageUrl")]
        public Uri ImageUrl { get; set; }
    }
}
