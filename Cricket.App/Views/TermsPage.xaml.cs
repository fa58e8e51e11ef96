/*
 * Code-behind that loads the XAML, then creates a TermsPageViewModel and keeps it as both
 * PageViewModel and binding context.
 */
using Cricket.App.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cricket.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TermsPage
    {
        public TermsPageViewModel PageViewModel { get; }

        public TermsPage()
        {
            InitializeComponent();

            this.BindingContext = PageViewModel = new TermsPageViewModel(this);
        }
    }
}
