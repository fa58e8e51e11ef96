using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Cricket.App.ViewModels;
using Cricket.App.ViewModels.Items;
using Cricket.App.Views;
using Xamarin.Essentials;

namespace Cricket.App.Views
{
    public partial class MatchScorecardPage : ContentPage
    {
        
    }
}
