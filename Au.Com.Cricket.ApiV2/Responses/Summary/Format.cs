/*
 * A summary fixture's format, read by Newtonsoft.Json from the displayName and associatedMatchType
 * keys.
 */
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Summary
{
    public class Format
    {
        [JsonProperty("displayName")]
        public string DisplayName { get; set; }

        [JsonProperty("associatedMatchType")]
        public string AssociatedMatchType { get; set; }
    }
}
