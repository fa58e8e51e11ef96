/*
 * Builds a match scorecard page whose data templates get their content from loader delegates
 * attached in the constructor. The page also drives the view model's refresh flag and progress
 * tracking as it appears and disappears. Tapping an inning header opens an action sheet for
 * choosing an inning. InitializeComponent must run before any loader is attached, because Join
 * reads the page's Resources.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

using Cricket.App.ViewModels;
using Cricket.App.ViewModels.Items;

namespace Cricket.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MatchScorecardPage : ContentPage
    {
        /// <summary>
        /// Yields null when BindingContext is not a MatchScorecardPageViewModel, and the members
        /// below use it without a null check.
        /// </summary>
        public MatchScorecardPageViewModel PageViewModel
            =>
            BindingContext as MatchScorecardPageViewModel;

        public MatchScorecardPage()
        {
            InitializeComponent();

            // The XAML holds these templates empty; their content is built by the loaders in the
            // other parts of this class, which look resources up in this page first.
            var parentValues = new object[] { this };
            // Unlike the other loader objects, this one is given no parentValues.
            Join("BowlerHeaderTemplate", new BowlerHeaderTemplate().LoadDataTemplate);
            Join("BatterStatsEvenTemplate", new BatterStatsEvenTemplate { parentValues = parentValues }.LoadDataTemplate);
            Join("BatterStatsUnevenTemplate", new BatterStatsTemplate { parentValues = parentValues }.LoadDataTemplate);
            Join("BowlerStatsEvenTemplate", new BowlerStatsEvenTemplate { parentValues = parentValues }.LoadDataTemplate);
            // These two templates are filled from methods of this class rather than from loader
            // objects.
            Join("BowlerStatsUnevenTemplate", CreateBowlerStatsRow);
            Join("InningBattingStatsTemplate", new InningBattingStatsTemplate { parentValues = parentValues }.LoadDataTemplate);
            Join("InningBowlingStatsTemplate", ((IDataTemplate)CreateInningBowlingStatsTemplate()).LoadTemplate);
            Join("InningHeaderTemplate", new InningHeaderTemplate { parentValues = parentValues }.LoadDataTemplate);
        }

        /// <summary>
        /// The indexer throws when the key is missing, and the cast throws when the resource is not
        /// an IDataTemplate.
        /// </summary>
        private void Join(string key, Func<object> loader) => ((IDataTemplate)Resources[key]).LoadTemplate = loader;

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

        async void CollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(sender is CollectionView collectionView)
            {
                if(collectionView.SelectedItem is InningHeaderViewModel)
                {
                    // The chosen inning's text goes to Select, while blank results and the Cancel
                    // text are ignored.
                    var action = await DisplayActionSheet(null, "Cancel", null, PageViewModel.Innings);

                    if(!string.IsNullOrWhiteSpace(action) && action != "Cancel")
                        PageViewModel.Select(action);
                }

                // Clearing the selection lets the same row be tapped again. The SelectionChanged
                // this raises does nothing, since null is not an InningHeaderViewModel.
                collectionView.SelectedItem = null;
            }
        }
    }
}
