using Au.Com.Cricket.ApiV2.Responses.Fixtures;
using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses
{
    /// <summary>
    /// One competition's fixtures; Competition is taken by CompetitionsApi from the first fixture.
    /// </summary>
    public class CompetitionResponse : FixturesResponse
    {
        [JsonIgnore]
        public Competition Competition { get; set; }
    }
}
