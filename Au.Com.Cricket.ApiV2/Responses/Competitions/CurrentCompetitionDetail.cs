/*
 * Maps one current competition or tour entry, with JSON keys bound by Newtonsoft.Json. TourId and
 * CompetitionId are nullable, so either one can be missing without an error. The two lists use the
 * TourCompetition and Format types from this same Competitions namespace.
 */
namespace Au.Com.Cricket.ApiV2.Responses.Competitions
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class CurrentCompetitionDetail
    {
        [JsonProperty("tourId")]
        public long? TourId { get; set; }

        [JsonProperty("order")]
        public long Order { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("bannerUrl")]
        public Uri BannerUrl { get; set; }

        [JsonProperty("logoUrl")]
        public Uri LogoUrl { get; set; }

        [JsonProperty("seriesUrl")]
        public Uri SeriesUrl { get; set; }

        /// <summary>
        /// StartDateTime and EndDateTime are non-nullable DateTime values, so a JSON null in either
        /// key makes deserialization throw.
        /// </summary>
        [JsonProperty("startDateTime")]
        public DateTime StartDateTime { get; set; }

        [JsonProperty("endDateTime")]
        public DateTime EndDateTime { get; set; }

        [JsonProperty("isTour")]
        public bool IsTour { get; set; }

        [JsonProperty("tourCompetitions")]
        public IList<TourCompetition> TourCompetitions { get; set; }

        /// <summary>
        /// Format resolves to Competitions.Format and not Fixtures.Format, because the enclosing
        /// namespace is searched first.
        /// </summary>
        [JsonProperty("formats")]
        public IList<Format> Formats { get; set; }

        [JsonProperty("competitionId")]
        public long? CompetitionId { get; set; }
    }
}
