/*
 * Builds one row of a bowling scorecard in code: a six-column grid of labels bound to the row's
 * bowler properties. Every label's text colour is driven by IsOnStrike through the same converter.
 * LoadDataTemplate creates and returns the grid and calls FindStaticResource for padding, colours
 * and converters. That lookup searches parentValues first, then application resources, and throws
 * if neither has the key. If parentValues is never set, only application-level resources can be
 * found.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Cricket.App.Views
{
    public partial class MatchScorecardPage : ContentPage
    {
        private sealed partial class BowlerStatsEvenTemplate
        {
            /// <summary>
            /// Searched in array order, and the first VisualElement whose Resources holds the key
            /// wins, so earlier entries shadow later ones; entries that are not VisualElements are
            /// skipped.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                Grid grid = new Grid();
                grid.Padding = (Thickness)FindStaticResource("ItemPadding");
                grid.BackgroundColor = (Color)FindStaticResource("BackgroundColor");

                // A ColumnDefinition with no Width is star-sized, so the name column takes
                // whatever the fixed columns leave: 4 × 28 + 44 = 156 units are fixed, and on a
                // 360-wide row the name gets 204 minus the horizontal padding.
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(44) });

                // Computed once and shared by all six labels so the row uses one text size.
                double fontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label));

                Label bowler = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = fontSize,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetColumn(bowler, 0);
                bowler.SetBinding(Label.TextProperty, new Binding("Name"));
                // Each label gets this same IsOnStrike binding, so the whole row changes colour
                // together when the bowler's state flips.
                bowler.SetBinding(Label.TextColorProperty, new Binding("IsOnStrike", converter: (IValueConverter)FindStaticResource("IsBattingToTextColorConverter")));
                grid.Children.Add(bowler);

                Label overs = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = fontSize,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetColumn(overs, 1);
                // Overs is formatted by a converter resource rather than a string format, so
                // changing the display means changing that resource.
                overs.SetBinding(Label.TextProperty, new Binding("Overs", converter: (IValueConverter)FindStaticResource("FloatWith1DpConverter")));
                overs.SetBinding(Label.TextColorProperty, new Binding("IsOnStrike", converter: (IValueConverter)FindStaticResource("IsBattingToTextColorConverter")));
                grid.Children.Add(overs);

                Label maidens = new Label
                {
                    FontSize = fontSize,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetColumn(maidens, 2);
                // Maidens, runs conceded and wickets are bound without a converter, so the label
                // shows the property value's default text.
                maidens.SetBinding(Label.TextProperty, new Binding("Maidens"));
                maidens.SetBinding(Label.TextColorProperty, new Binding("IsOnStrike", converter: (IValueConverter)FindStaticResource("IsBattingToTextColorConverter")));
                grid.Children.Add(maidens);

                Label runsConceded = new Label
                {
                    FontSize = fontSize,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetColumn(runsConceded, 3);
                runsConceded.SetBinding(Label.TextProperty, new Binding("RunsConceded"));
                runsConceded.SetBinding(Label.TextColorProperty, new Binding("IsOnStrike", converter: (IValueConverter)FindStaticResource("IsBattingToTextColorConverter")));
                grid.Children.Add(runsConceded);

                Label wickets = new Label
                {
                    FontSize = fontSize,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetColumn(wickets, 4);
                wickets.SetBinding(Label.TextProperty, new Binding("Wickets"));
                wickets.SetBinding(Label.TextColorProperty, new Binding("IsOnStrike", converter: (IValueConverter)FindStaticResource("IsBattingToTextColorConverter")));
                grid.Children.Add(wickets);

                // End-aligned so economy figures line up on the right edge of the widest, 44-unit
                // column.
                Label economy = new Label
                {
                    FontSize = fontSize,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetColumn(economy, 5);
                economy.SetBinding(Label.TextProperty, new Binding("Economy", converter: (IValueConverter)FindStaticResource("FloatWith2DpConverter")));
                economy.SetBinding(Label.TextColorProperty, new Binding("IsOnStrike", converter: (IValueConverter)FindStaticResource("IsBattingToTextColorConverter")));
                grid.Children.Add(economy);

                return grid;
            }

            /// <summary>
            /// Resolves resources the way a StaticResource lookup does, nearest scope first. It is
            /// called at build time, so a later change to a resource does not update a row that was
            /// already built.
            /// </summary>
            private object FindStaticResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (object parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                            return value;
                    }
                }

                // Application.Current is checked because the template can be loaded while no
                // application instance exists.
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object applicationValue))
                    return applicationValue;

                // A missing key stops loading here with an exception that names the key, instead
                // of failing later in the cast at the call site.
                throw new KeyNotFoundException("StaticResource not found for key " + key);
            }
        }
    }
}
