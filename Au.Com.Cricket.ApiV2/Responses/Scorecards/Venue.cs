/*
 * Holds the venue section of a scorecard response. It has the same fields as Fixtures.Venue but is
 * a distinct type.
 */
namespace Au.Com.Cricket.ApiV2.Responses.Scorecards
{
    using System;
    using Newtonsoft.Json;

    public class Venue
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("imageUrl")]
        public Uri ImageUrl { get; set; }

        /// <summary>
        /// The coordinates are kept as strings and are not parsed or range-checked here.
        /// </summary>
        [JsonProperty("latitude")]
        public string Latitude { get; set; }

        [JsonProperty("longitude")]
        public string Longitude { get; set; }

        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }
    }
}
