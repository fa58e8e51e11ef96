/*
 * Builds, in code, the list row template for one batter on the match scorecard. Each row is a
 * horizontal stack of labels bound to the row's BatterStatsViewModel: name, an on-strike sign,
 * dismissal text, then five right-aligned statistics. Most of these labels get their own copy of a
 * trigger that makes the text bold while the batter is batting. CreateStatLabel and
 * CreateBattingTrigger return a new label or trigger on every call.
 */
using Cricket.App.ViewModels.Items;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cricket.App.Views
{
    public partial class MatchScorecardPage : ContentPage
    {
        private static DataTemplate CreateBatterStatsTemplate()
        {
            // The lambda runs once for each cell the list creates, so every row gets its own
            // labels, and their bindings resolve against the item bound to that cell.
            return new DataTemplate(() =>
            {
                // Batter name, bold while at the crease
                var nameLabel = new Label();
                nameLabel.SetBinding(Label.TextProperty, nameof(BatterStatsViewModel.Name));
                nameLabel.Triggers.Add(CreateBattingTrigger());

                // Batter on strike
                var onStrikeLabel = new Label { IsVisible = false };
                // A converter supplies the text, while the trigger below controls visibility. The
                // label starts hidden and is shown only while IsOnStrike equals true; when that
                // stops, the setter is undone and the label is hidden again.
                onStrikeLabel.SetBinding(Label.TextProperty, nameof(BatterStatsViewModel.IsOnStrike), converter: new Converters.IsOnStrikeToSignConverter());
                onStrikeLabel.Triggers.Add(new DataTrigger(typeof(Label))
                {
                    Binding = new Binding(nameof(BatterStatsViewModel.IsOnStrike)),
                    Value = true,
                    Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
                });

                // Dismissal
                var howOutLabel = new Label();
                howOutLabel.SetBinding(Label.TextProperty, nameof(BatterStatsViewModel.HowOut));
                // Only a null HowOut hides the label, since the trigger compares its value with
                // null. An empty string still leaves a visible, blank label.
                howOutLabel.Triggers.Add(new DataTrigger(typeof(Label))
                {
                    Binding = new Binding(nameof(BatterStatsViewModel.HowOut)),
                    Value = null,
                    Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
                });
                // This second trigger watches a different property, so it works alongside the null
                // check.
                howOutLabel.Triggers.Add(CreateBattingTrigger());

                // The order of the children sets the column order of the row.
                return new ViewCell
                {
                    View = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        VerticalOptions = LayoutOptions.Fill,
                        HorizontalOptions = LayoutOptions.Fill,
                        Children =
                        {
                            nameLabel,
                            onStrikeLabel,
                            howOutLabel,
                            CreateStatLabel(nameof(BatterStatsViewModel.Runs)),
                            CreateStatLabel(nameof(BatterStatsViewModel.Balls)),
                            CreateStatLabel(nameof(BatterStatsViewModel.Fours)),
                            CreateStatLabel(nameof(BatterStatsViewModel.Sixes)),
                            CreateStatLabel(nameof(BatterStatsViewModel.StrikeRate))
                        }
                    }
                };
            });
        }

        private static Label CreateStatLabel(string path)
        {
            // End alignment lines the numbers up on their right edge.
            var label = new Label { HorizontalTextAlignment = TextAlignment.End };
            label.SetBinding(Label.TextProperty, path);
            label.Triggers.Add(CreateBattingTrigger());
            return label;
        }

        private static DataTrigger CreateBattingTrigger()
        {
            // Once IsBatting is no longer true, the setter is undone and the label goes back to
            // its default font attributes.
            return new DataTrigger(typeof(Label))
            {
                Binding = new Binding(nameof(BatterStatsViewModel.IsBatting)),
                Value = true,
                Setters = { new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold } }
            };
        }
    }
}
