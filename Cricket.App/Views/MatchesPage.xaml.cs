/*
 * Code-behind for a page listing matches of one PageType. Each time the page appears it sets its
 * view model's refresh flag. Tapping a match navigates to the match page with that match's id.
 */
using System;
using Cricket.App.ViewModels;
using Cricket.App.ViewModels.Items;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cricket.App.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MatchesPage : ContentPage
    {
        public enum PageType
        {
            Completed,
            Live,
            Upcoming
        }

        public PageType Type { get; set; }

        /// <summary>
        /// Null when BindingContext is not a MatchesPageViewModel, so OnAppearing needs that
        /// binding set first.
        /// </summary>
        public MatchesPageViewModel PageViewModel => BindingContext as MatchesPageViewModel;

		public MatchesPage ()
		{
			InitializeComponent ();
		}

        protected override void OnAppearing()
        {
            base.OnAppearing();

            PageViewModel.IsRefreshing = true;
        }

        private async void CollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is CollectionView list)
            {
                if (list.SelectedItem is MatchViewModel match)
                {
                    await BaseViewModel.NavigateAsync($"MatchPage?matchId={match.Id}");
                }

                // Clearing the selection lets the same match be tapped again; the handler then
                // runs with a null item, which the type check skips.
                list.SelectedItem = null;
            }
        }
    }
}
