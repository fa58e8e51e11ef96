/*
 * Code-behind for a compiled XAML page that creates one view model in its constructor and binds
 * the page to it.
 */
using Cricket.App.ViewModels.Items;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cricket.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MorePage : ContentPage
    {
        public MoreViewModel ViewModel { get; }

        public MorePage()
        {
            InitializeComponent();

            // The same instance is both exposed through ViewModel and set as the binding context,
            // so code and XAML bindings share its state.
            BindingContext = ViewModel = new MoreViewModel ();
        }
    }
}
