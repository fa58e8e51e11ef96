/*
 * Shows a list of series bound to a view model that the page creates with itself as argument,
 * flags it as refreshing whenever the page appears, and turns a tapped series into navigation to a
 * matches route.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Cricket.App.Helpers;
using Cricket.App.ViewModels;
using Cricket.App.ViewModels.Items;

namespace Cricket.App.Views {
    public partial class SeriesPage : ContentPage {
        
        public SeriesPageViewModel PageViewModel { get; }

        public SeriesPage()
        {
            InitializeComponent();
            // The property and the binding context hold the same instance, so code-behind and
            // bindings share one state.
            this.BindingContext = PageViewModel = new SeriesPageViewModel(this);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, including returning from the matches page.
            PageViewModel.IsRefreshing = true;
        }

        private async void CollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is CollectionView collectionView)
            {
                // Clearing the selection below raises this handler again with a null item, which
                // this type check skips.
                if (collectionView.SelectedItem is SeriesViewModel item)
                {
                    // For an Id of 7 the route is "MatchesTabPage?seriesId=7".
                    await BaseViewModel.NavigateAsync($"MatchesTabPage?seriesId={item.Id}");
                }

                // Un-select the item
                collectionView.SelectedItem = null;
            }
        }
    }
}
