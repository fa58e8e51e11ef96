/*
 * Mirrors the scorecard PlayerDetail for summary responses in its own namespace. Both map the same
 * JSON keys, but a change to one is not carried to the other.
 */
using System;


using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Summary
{
    public class PlayerDetail
    {
        [JsonProperty("playerId")]
        public long PlayerId { get; set; }

        [JsonProperty("gameTypeId")]
        public string GameTypeId { get; set; }

        [JsonProperty("gameType")]
        public string GameType { get; set; }

        [JsonProperty("debutDate")]
        public string DebutDate { get; set; }

        [JsonProperty("imageUrl")]
        public Uri ImageUrl { get; set; }
    }
}
