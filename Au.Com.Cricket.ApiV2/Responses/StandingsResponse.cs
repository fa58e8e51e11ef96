using System.Collections.Generic;
using Au.Com.Cricket.ApiV2.Responses.Competitions;
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses
{
    /// <summary>
    /// A competition's standings table and the columns it uses.
    /// </summary>
    public class StandingsResponse
    {
        [JsonProperty("responseError")]
        public bool ResponseError { get; set; }

        [JsonProperty("standings")]
        public IList<Standing> Standings { get; set; }

        [JsonProperty("standingsFlag")]
        public StandingsFlag StandingsFlag { get; set; }
    }
}
