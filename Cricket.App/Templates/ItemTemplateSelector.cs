/*
 * Maps each list item to the template for its kind: ad views, matches, series and blank spacers
 * each have their own template property, and any other item type throws.
 */
using Cricket.App.Controls;
using Cricket.App.ViewModels.Items;
using System;
using Xamarin.Forms;

namespace Cricket.App.Templates
{
    public class ItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate AdControlTemplate { get; set; }
        public DataTemplate BlankTemplate { get; set; }
        public DataTemplate MatchTemplate { get; set; }
        public DataTemplate SeriesTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            switch (item)
            {
                // Type patterns are tested in order, so an object matching more than one case gets
                // the first.
                case AdControlView _:
                    return AdControlTemplate;
                case MatchViewModel _:
                    return MatchTemplate;
                case SeriesViewModel _:
                    return SeriesTemplate;
                case BlankViewModel _:
                    return BlankTemplate;
                default:
                    // A null item matches no type pattern and lands here, where string.Format
                    // renders it as an empty name.
                    throw new NotSupportedException(string.Format("Template isn't defined for {0}", item));
            }
        }
    }
}
