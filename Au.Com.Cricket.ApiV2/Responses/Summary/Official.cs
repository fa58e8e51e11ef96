using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Summary
{
    /// <summary>
    /// Match official listed on a summary fixture.
    /// </summary>
    public class Official
    {
        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("umpireType")]
        public string UmpireType { get; set; }
    }
}
