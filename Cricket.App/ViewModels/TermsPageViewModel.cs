/*
 * Gives the terms page a fixed title and a fixed block of terms text with HTML markup, both
 * assigned once in the constructor. The text is stored through the Text property, which uses the
 * same SetProperty pattern as the other view models' bindable properties. Unlike the series and
 * scorecard pages, this one has no refresh command and no service call, so the content never
 * changes unless code assigns Text again.
 */
using Xamarin.Forms;

namespace Cricket.App.ViewModels
{
    /// <summary>
    /// Supplies the fixed terms of service text and the page title.
    /// </summary>
    public class TermsPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing field for Text. It stays null only until the constructor assigns the terms
        /// string, so any reader after construction sees the full markup.
        /// </summary>
        private string _text;

        /// <summary>
        /// The page is handed to the base class unchanged. Title is set before Text, and nothing
        /// here depends on that order; the constructor leaves both values in place before it
        /// returns.
        /// </summary>
        public TermsPageViewModel(Page page): base(page)
        {
            // This title is separate from the "TERMS OF SERVICE" heading inside the text. Editing
            // one does not change the other, so keep both in step if the wording should match.
            Title = "Terms and Conditions";
            // Verbatim string with markup. Line breaks are the <br> tags, not the newlines in the
            // source. A doubled quote ("") is a literal quote in a verbatim string, and &#8216; is
            // an HTML character reference, so the view must render this as HTML for the text to
            // read correctly. The raw newlines between sections are only there to make the source
            // readable. Keep the <br><br> pairs between sections when editing so the paragraph
            // spacing is kept.
            Text = @"TERMS OF SERVICE<br><br>

1. Terms<br>
By accessing our app, Crickania, you are agreeing to be bound by these terms of service, all applicable laws and regulations, and agree that you are responsible for compliance with any applicable local laws. If you do not agree with any of these terms, you are prohibited from using or accessing Crickania. The materials contained in Crickania are protected by applicable copyright and trademark law.<br><br>

2. Use License<br>
Permission is granted to temporarily download one copy of Crickania per device for personal, non-commercial transitory viewing only. This is the grant of a license, not a transfer of title, and under this license you may not:<br>
* modify or copy the materials;<br>
* use the materials for any commercial purpose, or for any public display (commercial or non-commercial);<br>
* attempt to decompile or reverse engineer any software contained in Crickania;<br>
* remove any copyright or other proprietary notations from the materials; or<br>
* transfer the materials to another person or ""mirror"" the materials on any other server.<br><br>
* This license shall automatically terminate if you violate any of these restrictions and may be terminated by Crickania at any time. Upon terminating your viewing of these materials or upon the termination of this license, you must destroy any downloaded materials in your possession whether in electronic or printed format.<br><br>

3. Disclaimer<br>
* The materials within Crickania are provided on an &#8216;as is' basis. Crickania makes no warranties, expressed or implied, and hereby disclaims and negates all other warranties including, without limitation, implied warranties or conditions of merchantability, fitness for a particular purpose, or non-infringement of intellectual property or other violation of rights.<br>
* Further, Crickania does not warrant or make any representations concerning the accuracy, likely results, or reliability of the use of the materials on its website or otherwise relating to such materials or on any sites linked to Crickania.<br><br>

4. Limitations<br>
In no event shall Crickania or its suppliers be liable for any damages (including, without limitation, damages for loss of data or profit, or due to business interruption) arising out of the use or inability to use Crickania, even if Crickania or a Crickania authorized representative has been notified orally or in writing of the possibility of such damage. Because some jurisdictions do not allow limitations on implied warranties, or limitations of liability for consequential or incidental damages, these limitations may not apply to you.<br><br>

5. Accuracy of materials<br>
The materials appearing in Crickania could include technical, typographical, or photographic errors. Crickania does not warrant that any of the materials on Crickania are accurate, complete or current. Crickania may make changes to the materials contained in Crickania at any time without notice. However Crickania does not make any commitment to update the materials.<br><br>

6. Links<br>
Crickania has not reviewed all of the sites linked to its app and is not responsible for the contents of any such linked site. The inclusion of any link does not imply endorsement by Crickania of the site. Use of any such linked website is at the user's own risk.<br><br>

7. Modifications<br>
Crickania may revise these terms of service for its app at any time without notice. By using Crickania you are agreeing to be bound by the then current version of these terms of service.<br><br>

8. Governing Law<br>
These terms and conditions are governed by and construed in accordance with the laws of India and you irrevocably submit to the exclusive jurisdiction of the courts in that State or location.
";
        }

        /// <summary>
        /// The setter is public, so other code or a binding can replace the default terms. Any
        /// replacement string must follow the same markup rules as the constructor's text, with
        /// &lt;br&gt; tags for line breaks and HTML references for special characters, or it will
        /// not display the same way.
        /// </summary>
        public string Text
        {
            // Returns the stored string exactly as assigned, with markup intact. Nothing here
            // converts or strips the tags.
            get => _text;
            // Assigns through SetProperty with the backing field, like Items and Scorecard
            // elsewhere. Keep this form so Text behaves like the other bindable properties in
            // these view models.
            set => SetProperty(ref _text, value);
        }
    }
}
