namespace Au.Com.Cricket.ApiV2.Responses.Fixtures
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// Describes the competition nested inside a Fixture. It largely matches
    /// Competitions.TourCompetition, and adds Priority, Formats and LegacyCompetitionId. Properties
    /// bind to their JSON keys through Newtonsoft.Json. The Uri fields are built from JSON strings,
    /// and the DateTime, bool and long fields are non-nullable, so a null in any of them causes a
    /// deserialization error.
    /// </summary>
    public class Competition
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

        /// <summary>
        /// Priority is kept as a string, so ordering by it compares text: for example "10" sorts
        /// before "9" unless the caller converts it to a number first.
        /// </summary>
        [JsonProperty("priority")]
        public string Priority { get; set; }

        [JsonProperty("statisticsProvider")]
        public string StatisticsProvider { get; set; }

        [JsonProperty("relatedSeriesIds")]
        public string RelatedSeriesIds { get; set; }

        [JsonProperty("isWomensCompetition")]
        public bool IsWomensCompetition { get; set; }

        /// <summary>
        /// Format resolves to Fixtures.Format because of the enclosing namespace. The list stays
        /// null when the JSON omits formats.
        /// </summary>
        [JsonProperty("formats")]
        public IList<Format> Formats { get; set; }

        /// <summary>
        /// LegacyCompetitionId is a non-nullable long, so an absent key reads as 0, which cannot be
        /// told apart from a real id of 0.
        /// </summary>
        [JsonProperty("legacyCompetitionId")]
        public long LegacyCompetitionId { get; set; }

        [JsonProperty("isPublished")]
        public bool IsPublished { get; set; }

        [JsonProperty("sitecoreId")]
        public string SitecoreId { get; set; }
    }
}
