/*
 * Holds a fixture's venue: its id, name, city, image link, phone number and coordinates.
 */
namespace Au.Com.Cricket.ApiV2.Responses.Fixtures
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
        /// Latitude and Longitude are strings, so callers must parse them, with an invariant
        /// culture, before any numeric use.
        /// </summary>
        [JsonProperty("latitude")]
        public string Latitude { get; set; }

        [JsonProperty("longitude")]
        public string Longitude { get; set; }

        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }
    }
}
