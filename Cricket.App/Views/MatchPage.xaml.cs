using Au.Com.Cricket.ApiV2;
using Cricket.App.ViewModels;
using Xamarin.Forms;

namespace Cricket.App.Views
{
    [QueryProperty("MatchId", "matchId")]
    public partial class MatchPage : TabbedPage
    {
        /// <summary>
        /// Shell navigation sets this from the "matchId" query value, and the setter copies it to
        /// this page's view model and to both tab view models so all tabs show one match.
        /// </summary>
        public string MatchId
        {
            get => PageViewModel.MatchId;
            set
            {
                PageViewModel.MatchId = value;
                OverviewPage.PageViewModel.MatchId = value;
                ScorecardPage.PageViewModel.MatchId = value;
            }
        }

        public MatchPageViewModel PageViewModel { get; }

        public MatchPage()
        {
            // Must come first because it creates the OverviewPage and ScorecardPage tabs that the
            // view model receives.
            InitializeComponent();
            BindingContext = PageViewModel = new MatchPageViewModel(this, OverviewPage, ScorecardPage);
        }
    }
}
