/*
 * Receives a series id from navigation, copies it into the page's view model and the three tab
 * view models, and sets the page view model to refreshing whenever the page appears.
 */
using Cricket.App.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cricket.App.Views
{
    [QueryProperty(nameof(SeriesId), "seriesId")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MatchesTabPage : TabbedPage
    {
        public string SeriesId
        {
            get => PageViewModel.SeriesId;
            // The getter reads only the page view model, so the tabs stay in sync only through
            // this setter.
            set
            {
                PageViewModel.SeriesId = value;
                CompletedMatches.PageViewModel.SeriesId = value;
                LiveMatches.PageViewModel.SeriesId = value;
                UpcomingMatches.PageViewModel.SeriesId = value;
            }
        }

        public MatchesTabPageViewModel PageViewModel { get; }

        public MatchesTabPage()
        {
            InitializeComponent();
            // The tab fields are filled by InitializeComponent, so they must exist before the view
            // model is built.
            BindingContext = PageViewModel = new MatchesTabPageViewModel(this, CompletedMatches, LiveMatches, UpcomingMatches);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            PageViewModel.IsRefreshing = true;
        }
    }
}
