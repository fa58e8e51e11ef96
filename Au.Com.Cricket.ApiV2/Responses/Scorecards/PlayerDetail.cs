/*
 * Holds per-format detail for a player, read by Newtonsoft.Json into Player.PlayerDetails.
 * DebutDate stays a string, and ImageUrl is null when the payload sends null.
 */
using System;


using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Scorecards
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
