using System.Collections.Generic;
using Au.Com.Cricket.ApiV2.Responses.Competitions;
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses
{
    /// <summary>
    /// The current competitions and tours; Competitions is filled by CompetitionsApi, not read
    /// from the reply.
    /// </summary>
    public class CompetitionsResponse
    {
        [JsonProperty("responseError")]
        public bool ResponseError { get; set; }

        [JsonProperty("currentCompetitionDetails")]
        public IList<CurrentCompetitionDetail> CurrentCompetitionDetails { get; set; }

        [JsonIgnore]
        public IList<TourCompetition> Competitions { get; set; }
    }
}
