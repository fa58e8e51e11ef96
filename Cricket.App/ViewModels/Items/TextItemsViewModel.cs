/*
 * Wraps a sequence of text lines in an observable collection for a list row; the lines are copied
 * at construction, and a null sequence throws.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Cricket.App.ViewModels.Items
{
    public class TextItemsViewModel
    {
        public TextItemsViewModel(IEnumerable<string> texts)
        {
            Texts = new ObservableCollection<string>(texts);
        }

        public ObservableCollection<string> Texts { get; set; }
    }
}
