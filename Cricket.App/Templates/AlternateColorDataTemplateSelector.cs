/*
 * Picks alternating row templates for batter and bowler stat rows by the item's position in the
 * container's bindable-layout source: even positions get EvenTemplate and odd positions get
 * UnevenTemplate.
 */
using Cricket.App.ViewModels.Items;
using System;
using System.Linq;
using Xamarin.Forms;

namespace Cricket.App.Templates
{
    public class AlternateColorDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate EvenTemplate { get; set; }
        public DataTemplate UnevenTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var collection = BindableLayout.GetItemsSource(container);

            switch (item)
            {
                case BatterStatsViewModel batter:
                    // Each call copies the whole source and searches it. An item not found gives
                    // -1, and -1 % 2 is -1, so it gets UnevenTemplate. A null or mixed-type source
                    // throws.
                    return collection.Cast<BatterStatsViewModel>().ToList().IndexOf(batter) % 2 == 0 ? EvenTemplate : UnevenTemplate;
                case BowlerStatsViewModel bowler:
                    return collection.Cast<BowlerStatsViewModel>().ToList().IndexOf(bowler) % 2 == 0 ? EvenTemplate : UnevenTemplate;
                default:
                    throw new NotSupportedException("item");
            }
        }
    }
}
