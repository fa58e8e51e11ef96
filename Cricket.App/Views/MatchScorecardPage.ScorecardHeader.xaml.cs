/*
 * Builds the page from its XAML, then copies the view model's title onto the page once.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Cricket.App.ViewModels;
using Cricket.App.ViewModels.Items;
using Cricket.App.Services;
using Cricket.App.Models;

namespace Cricket.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MatchScorecardPage
    {
        public MatchScorecardPage()
        {
            InitializeComponent();
            // Title stays null unless the binding context is that view model, and later context
            // changes don't update it.
            Title = (BindingContext as MatchScorecardPageViewModel)?.Title;
        }
    }
}
