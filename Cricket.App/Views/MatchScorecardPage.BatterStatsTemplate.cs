/*
 * Builds, in code, the row view for one batter on the match scorecard. LoadDataTemplate creates a
 * six-column grid: a name and dismissal stack, then runs, balls, fours, sixes and strike rate,
 * each bound by property name to the row's binding context. Every style value and converter is
 * looked up through FindResource. FindResource checks the elements in parentValues first and then
 * the application's resources, so parentValues should be set before the template loads if
 * page-level resources are meant to win.
 */
namespace Cricket.App.Views {
    using System.Collections.Generic;
    using Xamarin.Forms;


    public partial class MatchScorecardPage : ContentPage {

        private sealed partial class BatterStatsTemplate {

            /// <summary>
            /// Elements searched in array order for resources. An earlier element's entry hides the
            /// same key further on and in the application. Null skips straight to application
            /// resources.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// Throws KeyNotFoundException while building if any named resource is absent. A
            /// resource of the wrong type fails at the casts below.
            /// </summary>
            internal object LoadDataTemplate() {
                Grid grid = new Grid();
                grid.Padding = (Thickness)FindResource("ItemPadding");
                grid.BackgroundColor = (Color)FindResource("WhiteColor");
                // A ColumnDefinition with no width takes the default star width, so the name
                // column gets whatever space the fixed columns leave.
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                // Four 28-unit stat columns and a final 44-unit column. With 16 units of left and
                // right padding on a 300-wide row, for example, the name column gets 300 - 16 -
                // 156 = 128.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(44) });

                var nameStack = new StackLayout {
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(nameStack, 0);

                var nameLabel = new Label();
                nameLabel.FontAttributes = FontAttributes.Bold;
                nameLabel.FontSize = Device.GetNamedSize(NamedSize.Default, nameLabel);
                nameLabel.HorizontalTextAlignment = TextAlignment.Center;
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                // Every label in the row takes its text color from IsBatting through the same
                // converter, so the whole row changes color together.
                nameLabel.SetBinding(Label.TextColorProperty, new Binding("IsBatting", converter: (IValueConverter)FindResource("IsBattingToTextColorConverter")));

                var formattedName = new FormattedString();
                var nameSpan = new Span();
                nameSpan.SetBinding(Span.TextProperty, new Binding("Name"));
                formattedName.Spans.Add(nameSpan);
                var strikeSpan = new Span();
                strikeSpan.SetBinding(Span.TextProperty, new Binding("IsOnStrike", converter: (IValueConverter)FindResource("IsOnStrikeToSignConverter")));
                formattedName.Spans.Add(strikeSpan);
                nameLabel.FormattedText = formattedName;
                nameStack.Children.Add(nameLabel);

                var howOutLabel = new Label();
                howOutLabel.FontSize = Device.GetNamedSize(NamedSize.Micro, howOutLabel);
                // Visibility comes from HowOut through a converter, so the dismissal line can be
                // hidden by its bound value.
                howOutLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HowOut", converter: (IValueConverter)FindResource("InverseStringToBoolConverter")));
                howOutLabel.SetBinding(Label.TextProperty, new Binding("HowOut"));
                howOutLabel.SetBinding(Label.TextColorProperty, new Binding("IsBatting", converter: (IValueConverter)FindResource("IsBattingToTextColorConverter")));
                nameStack.Children.Add(howOutLabel);
                grid.Children.Add(nameStack);

                // CreateStatLabel only sets the column, so each label still has to be added to the
                // grid.
                var runsLabel = CreateStatLabel(1, TextAlignment.Center);
                runsLabel.FontAttributes = FontAttributes.Bold;
                runsLabel.SetBinding(Label.TextProperty, new Binding("Runs"));
                grid.Children.Add(runsLabel);

                var ballsLabel = CreateStatLabel(2, TextAlignment.Center);
                ballsLabel.SetBinding(Label.TextProperty, new Binding("Balls"));
                grid.Children.Add(ballsLabel);

                var foursLabel = CreateStatLabel(3, TextAlignment.Center);
                foursLabel.SetBinding(Label.TextProperty, new Binding("Fours"));
                grid.Children.Add(foursLabel);

                var sixesLabel = CreateStatLabel(4, TextAlignment.Center);
                sixesLabel.SetBinding(Label.TextProperty, new Binding("Sixes"));
                grid.Children.Add(sixesLabel);

                var strikeRateLabel = CreateStatLabel(5, TextAlignment.End);
                // StrikeRate is the only stat passed through a converter before display. It is
                // end-aligned in the wider last column.
                strikeRateLabel.SetBinding(Label.TextProperty, new Binding("StrikeRate", converter: (IValueConverter)FindResource("FloatWith2DpConverter")));
                grid.Children.Add(strikeRateLabel);

                return grid;
            }

            /// <summary>
            /// Shared setup for the stat cells: column placement, default font size, vertical
            /// centering and the IsBatting text-color binding.
            /// </summary>
            private Label CreateStatLabel(int column, TextAlignment horizontalAlignment) {
                var label = new Label();
                Grid.SetColumn(label, column);
                label.FontSize = Device.GetNamedSize(NamedSize.Default, label);
                label.HorizontalTextAlignment = horizontalAlignment;
                label.VerticalTextAlignment = TextAlignment.Center;
                label.SetBinding(Label.TextColorProperty, new Binding("IsBatting", converter: (IValueConverter)FindResource("IsBattingToTextColorConverter")));
                return label;
            }

            private object FindResource(string key) {
                if (parentValues != null) {
                    foreach (var parent in parentValues) {
                        // Only VisualElement entries with a non-null Resources are checked. Other
                        // objects in the array are skipped.
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                            return value;
                    }
                }
                // Application-wide fallback, used when no parent element holds the key.
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;
                throw new KeyNotFoundException("StaticResource not found for key " + key);
            }
        }
    }
}
