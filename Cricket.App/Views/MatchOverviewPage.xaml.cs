/*
 * Code-behind that marks its view model as refreshing and starts its progress object each time the
 * page appears, then stops that progress when the page disappears.
 */
using Cricket.App.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Cricket.App.Views
{
    public partial class MatchOverviewPage
    {
        public MatchOverviewPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when BindingContext is not a MatchOverviewPageViewModel, so the binding context
        /// must be set before the page appears or disappears.
        /// </summary>
        public MatchOverviewPageViewModel PageViewModel => BindingContext as MatchOverviewPageViewModel;

        protected override void OnAppearing()
        {
            base.OnAppearing();
            PageViewModel.IsRefreshing = true;
            PageViewModel.Progress.Start();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            PageViewModel.Progress.Stop();
        }
    }
}
