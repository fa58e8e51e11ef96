/*
 * Carries the competition fields nested in a summary fixture, mapped by Newtonsoft.Json. It is a
 * separate type from the scorecard Competition.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Summary
{
    /// <summary>
    /// Competition a summary fixture belongs to.
    /// </summary>
    public class Competition
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("imageUrl")]
        public Uri ImageUrl { get; set; }

        [JsonProperty("bannerImageUrl")]
        public Uri BannerImageUrl { get; set; }

        /// <summary>
        /// The dates are non-nullable, so a missing value reads as DateTime.MinValue.
        /// </summary>
        [JsonProperty("startDateTime")]
        public DateTime StartDateTime { get; set; }

        [JsonProperty("endDateTime")]
        public DateTime EndDateTime { get; set; }

        /// <summary>
        /// Null when the reply omits the array.
        /// </summary>
        [JsonProperty("formats")]
        public IList<Format> Formats { get; set; }
    }
}
