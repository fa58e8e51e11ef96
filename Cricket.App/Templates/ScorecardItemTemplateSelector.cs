/*
 * Chooses the template for each row of a scorecard list by the row's view-model type. Innings,
 * batter and bowler headers, title headers, blank spacers and progress rows map to their own
 * templates, and batting and bowling stats map to the two stats cards.
 */
using Cricket.App.ViewModels.Items;
using System;
using Xamarin.Forms;

namespace Cricket.App.Templates
{
    public class ScorecardItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BatterHeaderTemplate { get; set; }
        public DataTemplate BlankTemplate { get; set; }
        public DataTemplate BowlerHeaderTemplate { get; set; }
        /// <summary>
        /// These two property names lack the Template suffix the others carry, so markup has to use
        /// exactly these names.
        /// </summary>
        public DataTemplate InningBattingStatsCard { get; set; }
        public DataTemplate InningBowlingStatsCard { get; set; }
        public DataTemplate InningHeaderTemplate { get; set; }
        public DataTemplate ProgressTemplate { get; set; }
        public DataTemplate TitleHeaderTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            switch (item)
            {
                // Any view-model type without a case here falls through to the exception below.
                case InningHeaderViewModel _:
                    return InningHeaderTemplate;
                case BatterHeaderViewModel _:
                    return BatterHeaderTemplate;
                case BowlerHeaderViewModel _:
                    return BowlerHeaderTemplate;
                case TitleHeaderViewModel _:
                    return TitleHeaderTemplate;
                case BlankViewModel _:
                    return BlankTemplate;
                case ProgressViewModel _:
                    return ProgressTemplate;
                // The batting and bowling stats view models go to separate cards, so each side
                // needs its template set.
                case InningBattingStatsViewModel _:
                    return InningBattingStatsCard;
                case InningBowlingStatsViewModel _:
                    return InningBowlingStatsCard;
                default:
                    // A null item matches no case and throws too.
                    throw new NotSupportedException(string.Format("Template isn't defined for {0}", item));
            }
        }
    }
}
