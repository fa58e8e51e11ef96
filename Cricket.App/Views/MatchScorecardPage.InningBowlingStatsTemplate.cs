/*
 * Builds, in code, a data template for a card showing one innings' bowling figures: a bold gray
 * header row above a list of bowler rows. The template's lambda lays out a six-column header grid,
 * then a list whose rows come from the bound item's "Bowlers" collection, and wraps both in a
 * "Card"-styled frame inside a grid. Header labels come from a shared helper, and fixed resources
 * are looked up on the page first, then on the application.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cricket.App.Views
{
    public partial class MatchScorecardPage : ContentPage
    {
        private DataTemplate CreateInningBowlingStatsTemplate()
        {
            // The lambda runs each time the template is realized, so every item gets fresh
            // controls whose binding context is that item.
            return new DataTemplate(() =>
            {
                var headerGrid = new Grid
                {
                    Margin = (Thickness)LookupStaticResource("ContentPadding")
                };
                // The default (star) column takes the leftover width for names; the column indices
                // passed below must follow this order: 0 Player, 1–4 at 28 units each, 5 Econ at
                // 44.
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition());
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(44) });

                headerGrid.Children.Add(CreateBowlingHeaderLabel("Player", 0, null));
                headerGrid.Children.Add(CreateBowlingHeaderLabel("O", 1, TextAlignment.Center));
                headerGrid.Children.Add(CreateBowlingHeaderLabel("M", 2, TextAlignment.Center));
                headerGrid.Children.Add(CreateBowlingHeaderLabel("R", 3, TextAlignment.Center));
                headerGrid.Children.Add(CreateBowlingHeaderLabel("W", 4, TextAlignment.Center));
                headerGrid.Children.Add(CreateBowlingHeaderLabel("Econ", 5, TextAlignment.End));

                var bowlersLayout = new StackLayout
                {
                    Spacing = 0
                };
                // A dynamic resource keeps the selector resolved by key at runtime, unlike the
                // one-time static lookups used elsewhere.
                bowlersLayout.SetDynamicResource(BindableLayout.ItemTemplateSelectorProperty, "BowlerStatsAlternateColorDataTemplateSelector");
                // No binding context is set here, so "Bowlers" is resolved against the templated
                // item inherited from above.
                bowlersLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Bowlers");

                var contentLayout = new StackLayout();
                contentLayout.Children.Add(headerGrid);
                contentLayout.Children.Add(bowlersLayout);

                var card = new Frame
                {
                    Style = (Style)LookupStaticResource("Card"),
                    Content = contentLayout
                };

                var root = new Grid();
                root.Children.Add(card);
                return root;
            });
        }

        private Label CreateBowlingHeaderLabel(string text, int column, TextAlignment? alignment)
        {
            var label = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)),
                Text = text,
                TextColor = (Color)LookupStaticResource("GrayColor")
            };
            // A null alignment, as passed for the Player column, keeps the label's default
            // alignment.
            if (alignment.HasValue)
            {
                label.HorizontalTextAlignment = alignment.Value;
            }
            Grid.SetColumn(label, column);
            return label;
        }

        private object LookupStaticResource(string key)
        {
            // Page resources take precedence; otherwise the application dictionary's indexer is
            // used, and callers cast the result directly, so the stored value must have the
            // expected type.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }
    }
}
