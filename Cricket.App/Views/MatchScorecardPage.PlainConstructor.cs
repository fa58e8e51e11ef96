/*
 * Builds the scorecard page without arguments, loading its layout from the XAML compiled at build
 * time.
 */
using Cricket.App.Controls;
using Cricket.App.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cricket.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MatchScorecardPage : ContentPage
    {
        public MatchScorecardPage()
        {
            // Creates the controls declared in the page's XAML; without this call the page stays
            // empty.
            InitializeComponent();
        }
    }
}
