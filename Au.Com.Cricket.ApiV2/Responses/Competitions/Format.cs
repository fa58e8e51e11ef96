/*
 * Holds one format entry for a competition as three JSON strings; it is a separate type from
 * Fixtures.Format.
 */
namespace Au.Com.Cricket.ApiV2.Responses.Competitions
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
