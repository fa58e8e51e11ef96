using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Cricket.App.ViewModels;
using Cricket.App.ViewModels.Items;
using Cricket.App.Views;
using Xamarin.Essentials;
using Cricket.App.Config;

namespace Cricket.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MatchScorecardPage : ContentPage
    {
        
    }
}
