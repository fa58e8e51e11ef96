/*
 * Holds one format entry for a fixture's competition as three JSON strings; it is separate from
 * Competitions.Format.
 */
namespace Au.Com.Cricket.ApiV2.Responses.Fixtures
{
    using Newtonsoft.Json;

    public class Format
    {
        [JsonProperty("displayName")]
        public string DisplayName { get; set; }

        [JsonProperty("associatedMatchType")]
        public string AssociatedMatchType { get; set; }

        [JsonProperty("seriesFormatName")]
        public string SeriesFormatName { get; set; }
    }
}
