/*
 * Exposes a competition's id, name, image links and start and end times for binding, built from
 * any of three API competition shapes: fixtures, competitions or summary. The three constructors
 * copy the same fields in the same way, and every property raises change notifications through
 * SetProperty. Image URIs become strings, and they stay null when the API gives none.
 */
using System;

namespace Cricket.App.ViewModels.Items
{
    public class SeriesViewModel : BaseViewModel
    {
        private int? _id;
        private string _name;
        private string _bannerImageUrl;
        private string _imageUrl;
        private DateTime _startDateTime;
        private DateTime _endDateTime;

        public SeriesViewModel(Au.Com.Cricket.ApiV2.Responses.Fixtures.Competition competition)
        {
            // The cast to int means Id is never null after construction, even though the property
            // type allows null.
            Id = (int)competition.Id;
            Name = competition.Name;
            // The null-conditional keeps a missing image as null instead of throwing.
            ImageUrl = competition.ImageUrl?.ToString();
            BannerImageUrl = competition.BannerImageUrl?.ToString();
            // Start and end times are copied as received, with no time zone conversion here.
            StartDateTime = competition.StartDateTime;
            EndDateTime = competition.EndDateTime;
        }

        /// <summary>
        /// The competitions-list shape maps field for field like the fixtures shape above.
        /// </summary>
        public SeriesViewModel(Au.Com.Cricket.ApiV2.Responses.Competitions.TourCompetition competition)
        {
            Id = (int)competition.Id;
            Name = competition.Name;
            ImageUrl = competition.ImageUrl?.ToString();
            BannerImageUrl = competition.BannerImageUrl?.ToString();
            StartDateTime = competition.StartDateTime;
            EndDateTime = competition.EndDateTime;
        }

        public SeriesViewModel(Au.Com.Cricket.ApiV2.Responses.Summary.Competition competition)
        {
            Id = (int)competition.Id;
            Name = competition.Name;
            ImageUrl = competition.ImageUrl?.ToString();
            BannerImageUrl = competition.BannerImageUrl?.ToString();
            StartDateTime = competition.StartDateTime;
            EndDateTime = competition.EndDateTime;
        }

        public int? Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        /// <summary>
        /// The banner image and the regular image are kept as separate links, and either may be
        /// null.
        /// </summary>
        public string BannerImageUrl
        {
            get => _bannerImageUrl;
            set => SetProperty(ref _bannerImageUrl, value);
        }

        public string ImageUrl
        {
            get => _imageUrl;
            set => SetProperty(ref _imageUrl, value);
        }

        /// <summary>
        /// DateTime is a value type, so a competition always has start and end values, defaulting
        /// to DateTime.MinValue only if the API supplies that.
        /// </summary>
        public DateTime StartDateTime
        {
            get => _startDateTime;
            set => SetProperty(ref _startDateTime, value);
        }

        public DateTime EndDateTime
        {
            get => _endDateTime;
            set => SetProperty(ref _endDateTime, value);
        }
    }
}
