/*
 * Describes a ground in summary responses. Latitude and longitude arrive as strings, so any map or
 * distance use must parse them, and PhoneNumber is left as free text.
 */
using System;


using Newtonsoft.Json;

namespace Au.Com.Cricket.ApiV2.Responses.Summary
{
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

        [JsonProperty("latitude")]
        public string Latitude { get; set; }

        [JsonProperty("longitude")]
        public string Longitude { get; set; }

        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }
    }
}
