/*
 * Exposes a team's id, names, logo and background image links, winner flag and colour for binding.
 * It can be built from the fixtures, scorecards or summary team shapes, and every property
 * notifies on change through SetProperty.
 */
namespace Cricket.App.ViewModels.Items
{
    public class TeamViewModel : BaseViewModel
    {
        private int? _id;
        private string _name;
        private string _shortName;
        private string _logoUrl;
        private string _backgroundImageUrl;
        private bool _isMatchWinner;
        private string _color;

        public TeamViewModel(Au.Com.Cricket.ApiV2.Responses.Fixtures.Team team)
        {
            Id = (int)team.Id;
            // Name is filled from ShortName, so both properties hold the same text.
            Name = team.ShortName;
            ShortName = team.ShortName;
            // The null-conditional leaves a missing logo as null rather than throwing.
            LogoUrl = team.LogoUrl?.ToString();
            BackgroundImageUrl = team.BackgroundImageUrl?.ToString();
            IsMatchWinner = team.IsMatchWinner;
            // The colour is passed through as the API's string without parsing.
            Color = team.TeamColor;
        }

        public TeamViewModel(Au.Com.Cricket.ApiV2.Responses.Scorecards.Team team)
        {
            Id = (int)team.Id;
            Name = team.ShortName;
            ShortName = team.ShortName;
            LogoUrl = team.LogoUrl?.ToString();
            BackgroundImageUrl = team.BackgroundImageUrl?.ToString();
            IsMatchWinner = team.IsMatchWinner;
            Color = team.TeamColor;
        }

        /// <summary>
        /// The summary shape sets no winner flag, so IsMatchWinner stays false for teams built from
        /// it.
        /// </summary>
        public TeamViewModel(Au.Com.Cricket.ApiV2.Responses.Summary.Team team)
        {
            Id = (int)team.Id;
            Name = team.ShortName;
            ShortName = team.ShortName;
            LogoUrl = team.LogoUrl?.ToString();
            BackgroundImageUrl = team.BackgroundImageUrl?.ToString();
            Color = team.TeamColor;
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

        public string ShortName
        {
            get => _shortName;
            set => SetProperty(ref _shortName, value);
        }

        public string LogoUrl
        {
            get => _logoUrl;
            set => SetProperty(ref _logoUrl, value);
        }

        public string BackgroundImageUrl
        {
            get => _backgroundImageUrl;
            set => SetProperty(ref _backgroundImageUrl, value);
        }

        /// <summary>
        /// Non-nullable, so "unknown" and "not the winner" both read as false.
        /// </summary>
        public bool IsMatchWinner
        {
            get => _isMatchWinner;
            set => SetProperty(ref _isMatchWinner, value);
        }

        public string Color
        {
            get => _color;
            set => SetProperty(ref _color, value);
        }
    }
}
