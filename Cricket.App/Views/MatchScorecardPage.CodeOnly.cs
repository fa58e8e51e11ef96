/*
 * Builds the page in code: a pull-to-refresh view wrapping a list, with title, refresh command,
 * refreshing flag and items bound to the view model.
 */
using Cricket.App.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cricket.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MatchScorecardPage : ContentPage
	{
        private CollectionView CollectionView;

		public MatchScorecardPage ()
		{
			InitializeComponent();
            // The bindings made in InitializeComponent resolve against this context once it is
            // assigned.
            BindingContext = new MatchScorecardPageViewModel();
		}

        private void InitializeComponent()
        {
            this.SetBinding(TitleProperty, nameof(MatchScorecardPageViewModel.Title));

            var refreshView = new RefreshView();
            refreshView.SetBinding(RefreshView.CommandProperty, nameof(MatchScorecardPageViewModel.RefreshCommand));
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, nameof(MatchScorecardPageViewModel.IsRefreshing), BindingMode.TwoWay);

            CollectionView = new CollectionView();
            CollectionView.SetBinding(ItemsView.ItemsSourceProperty, nameof(MatchScorecardPageViewModel.Items));

            refreshView.Content = CollectionView;
            Content = refreshView;
        }
    }
}
