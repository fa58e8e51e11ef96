/*
 * Chooses the template for each row of a match overview list by the row's view-model type. The
 * match view model is drawn with the header template, while title headers, text blocks, blank
 * spacers, player-of-the-match and progress rows each have their own template property.
 */
using Cricket.App.ViewModels.Items;
using System;
using Xamarin.Forms;

namespace Cricket.App.Templates
{
    public class OverviewItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BlankTemplate { get; set; }
        public DataTemplate HeaderTemplate { get; set; }
        public DataTemplate PlayerOfTheMatchTemplate { get; set; }
        public DataTemplate ProgressTemplate { get; set; }
        public DataTemplate TextItemsTemplate { get; set; }
        public DataTemplate TitleHeaderTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            switch (item)
            {
                // In this list the match itself renders as the header, not with a match row
                // template.
                case MatchViewModel _:
                    return HeaderTemplate;
                case TitleHeaderViewModel _:
                    return TitleHeaderTemplate;
                case TextItemsViewModel _:
                    return TextItemsTemplate;
                case BlankViewModel _:
                    return BlankTemplate;
                case PlayerOfTheMatchViewModel _:
                    return PlayerOfTheMatchTemplate;
                case ProgressViewModel _:
                    return ProgressTemplate;
                default:
                    // Null or unlisted rows throw, so every row type placed in an overview list
                    // needs a case here.
                    throw new NotSupportedException(string.Format("Template isn't defined for {0}", item));
            }
        }
    }
}
