/*
 * Supplies the fixed privacy policy text for a page. The constructor hands the page to the base
 * view model and assigns the whole policy once to Text. Text's setter goes through the base
 * class's SetProperty, so a view can bind to it.
 */
using Xamarin.Forms;
using Xamarin.Essentials;
using Cricket.App.Helpers;
namespace Cricket.App.ViewModels
{
    public class PrivacyPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing field for Text, assigned once in the constructor.
        /// </summary>
        private string _text;
        /// <summary>
        /// The page argument only goes to the base constructor; this class never reads it.
        /// </summary>
        public PrivacyPageViewModel(Page page) : base(page)
        {
            // The string mixes HTML <br> breaks with CRLF and indentation whitespace, so
            // paragraphs appear only where it is rendered as HTML; plain-text display would show
            // the tags literally.
            Text = "PRIVACY POLICY<br><br>\r\n                    \r\nYour privacy is important to us. It is Cyvora's policy to respect your privacy regarding any information we may collect from you through our app, Cyvora.<br><br>\r\n\r\nWe only ask for personal information when we truly need it to provide a service to you. We collect it by fair and lawful means, with your knowledge and consent. We also let you know why we're collecting it and how it will be used.<br><br>\r\n\r\nWe only retain collected information for as long as necessary to provide you with your requested service. What data we store, we'll protect within commercially acceptable means to prevent loss and theft, as well as unauthorized access, disclosure, copying, use or modification.<br><br>\r\n\r\nWe don't share any personally identifying information publicly or with third-parties, except when required to by law.<br><br>\r\n\r\nOur app may link to external sites that are not operated by us. Please be aware that we have no control over the content and practices of these sites, and cannot accept responsibility or liability for their respective privacy policies.<br><br>\r\n\r\nYou are free to refuse our request for your personal information, with the understanding that we may be unable to provide you with some of your desired services.<br><br>\r\n\r\nYour continued use of our app will be regarded as acceptance of our practices around privacy and personal information. If you have any questions about how we handle user data and personal information, feel free to contact us.<br><br>\r\n\r\nThis policy is effective as of 15 November 2020.";
        }

        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }
    }
}
