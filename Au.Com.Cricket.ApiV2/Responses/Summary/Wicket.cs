
/*
 * Records one fall of wicket in summary responses, naming the player by id. OverBallDisplay is
 * display text, while InningsBallId and Order are numbers.
 */
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Summary
{
    public class Wicket
    {
        [JsonProperty("playerId")]
        public long PlayerId { get; set; }

        [JsonProperty("order")]
        public long Order { get; set; }

        [JsonProperty("overBallDisplay")]
        public string OverBallDisplay { get; set; }

        [JsonProperty("runs")]
        public long Runs { get; set; }

        [JsonProperty("inningsBallId")]
        public long InningsBallId { get; set; }
    }
}
