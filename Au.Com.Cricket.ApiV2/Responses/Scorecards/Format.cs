
/*
 * Names one format of a competition as three strings read from JSON, and Competition.Formats holds
 * a list of these.
 */
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Scorecards
{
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
