/*
 * Describes one competition inside a tour, mapped from JSON by Newtonsoft.Json: links, dates,
 * ordering and publishing flags. The URL strings are converted to Uri objects during
 * deserialization. The date fields and the bool and long fields are non-nullable, so missing keys
 * give defaults and a JSON null in them makes deserialization throw.
 */
namespace Au.Com.Cricket.ApiV2.Responses.Competitions
{
    using System;
    using Newtonsoft.Json;

    public class TourCompetition
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("url")]
        public Uri Url { get; set; }

        [JsonProperty("imageUrl")]
        public Uri ImageUrl { get; set; }

        [JsonProperty("bannerImageUrl")]
        public Uri BannerImageUrl { get; set; }

        [JsonProperty("drinksNotificationEnabled")]
        public bool DrinksNotificationEnabled { get; set; }

        /// <summary>
        /// Order is only a stored number; this class does not sort anything by it.
        /// </summary>
        [JsonProperty("order")]
        public long Order { get; set; }

        [JsonProperty("twitterHandle")]
        public string TwitterHandle { get; set; }

        [JsonProperty("startDateTime")]
        public DateTime StartDateTime { get; set; }

        [JsonProperty("endDateTime")]
        public DateTime EndDateTime { get; set; }

        [JsonProperty("themeUrl")]
        public Uri ThemeUrl { get; set; }

        [JsonProperty("viewerVerdict")]
        public bool ViewerVerdict { get; set; }

        [JsonProperty("statisticsProvider")]
        public string StatisticsProvider { get; set; }

        /// <summary>
        /// RelatedSeriesIds is a single string, not a list, so any splitting into separate ids has
        /// to happen outside this class.
        /// </summary>
        [JsonProperty("relatedSeriesIds")]
        public string RelatedSeriesIds { get; set; }

        [JsonProperty("isWomensCompetition")]
        public bool IsWomensCompetition { get; set; }

        [JsonProperty("isPublished")]
        public bool IsPublished { get; set; }

        [JsonProperty("sitecoreId")]
        public string SitecoreId { get; set; }
    }
}
