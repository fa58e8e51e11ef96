/*
 * Records one fallen wicket in a scorecard: the dismissed player's id, its order, the runs and the
 * ball it fell on.
 */
namespace Au.Com.Cricket.ApiV2.Responses.Scorecards
{
    using Newtonsoft.Json;

    public class Wicket
    {
        [JsonProperty("playerId")]
        public long PlayerId { get; set; }

        [JsonProperty("order")]
        public long Order { get; set; }

        /// <summary>
        /// OverBallDisplay is a preformatted string for display; use InningsBallId to identify the
        /// ball itself.
        /// </summary>
        [JsonProperty("overBallDisplay")]
        public string OverBallDisplay { get; set; }

        [JsonProperty("runs")]
        public long Runs { get; set; }

        [JsonProperty("inningsBallId")]
        public long InningsBallId { get; set; }
    }
}
