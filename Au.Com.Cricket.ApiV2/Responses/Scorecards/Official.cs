
/*
 * Holds one match official's names, type and retired flag, read by Newtonsoft.Json.
 * Fixture.Officials lists these, and UmpireType is a free string rather than an enum.
 */
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Scorecards
{
    public class Official
    {
        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("initials")]
        public string Initials { get; set; }

        [JsonProperty("umpireType")]
        public string UmpireType { get; set; }

        [JsonProperty("hasRetired")]
        public bool HasRetired { get; set; }
    }
}
