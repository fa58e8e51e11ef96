/*
 * Builds, in code, the visual tree for one inning header card on the match scorecard: an outer
 * grid holds a styled frame, and the frame holds a three-column grid with a team logo, a title
 * above a score line, and an icon label. All match data arrives through bindings on the template's
 * binding context, so the tree is built empty and fills in once a context is assigned. Styles,
 * padding, the font family and the overs converter are fetched by key through FindResource.
 * FindResource searches parentValues before falling back to application resources.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Cricket.App.Controls;
using Cricket.App.ViewModels;
using Cricket.App.ViewModels.Items;
using Cricket.App.Templates;

namespace Cricket.App.Views
{
    public partial class MatchScorecardPage : ContentPage
    {
        private sealed partial class InningHeaderTemplate
        {
            /// <summary>
            /// Ordered sources searched by FindResource; each entry may be a VisualElement or a
            /// ResourceDictionary, and the first one holding the key wins. When null, only
            /// application resources are used.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// Each call builds a new, independent tree with unbound values; nothing is cached
            /// between calls.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var root = new Grid();

                var card = new Frame
                {
                    Style = (Style)FindResource("Card")
                };

                var content = new Grid
                {
                    Margin = (Thickness)FindResource("ContentPadding")
                };
                // Fixed 68 for the 64-wide logo frame, a star column for the details, and fixed 44
                // for the icon; with 320 units available, the middle column gets 320 - 68 - 44 =
                // 208.
                content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(68) });
                content.ColumnDefinitions.Add(new ColumnDefinition());
                content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(44) });

                var logoFrame = new Frame
                {
                    Padding = new Thickness(1d),
                    CornerRadius = 4f,
                    HasShadow = false,
                    HeightRequest = 42d,
                    HorizontalOptions = LayoutOptions.Center,
                    IsClippedToBounds = true,
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 64d
                };
                Grid.SetColumn(logoFrame, 0);
                // With 1 unit of padding and AspectFill, the team color shows as a thin border
                // around the clipped logo.
                logoFrame.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Team.Color"));

                // Logos are cached for a year, so headers that are rebuilt reuse the downloaded
                // image instead of fetching it again.
                var logoSource = new UriImageSource
                {
                    CacheValidity = TimeSpan.FromDays(365),
                    CachingEnabled = true
                };
                logoSource.SetBinding(UriImageSource.UriProperty, new Binding("Team.LogoUrl"));

                var logo = new Image
                {
                    Aspect = Aspect.AspectFill,
                    Source = logoSource
                };
                logoFrame.Content = logo;
                content.Children.Add(logoFrame);

                var details = new StackLayout
                {
                    Spacing = 0d,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(details, 1);

                var titleSpan = new Span();
                titleSpan.SetBinding(Span.TextProperty, new Binding("Title"));
                var titleText = new FormattedString();
                titleText.Spans.Add(titleSpan);

                var titleLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    FormattedText = titleText
                };
                details.Children.Add(titleLabel);

                // Together with the literal spans below, these render "runs-wickets (overs)", for
                // example Runs 154, Wickets 6 and converted Overs 19.4 give "154-6 (19.4)".
                var runsSpan = new Span();
                runsSpan.SetBinding(Span.TextProperty, new Binding("Score.Runs"));
                var wicketsSpan = new Span();
                wicketsSpan.SetBinding(Span.TextProperty, new Binding("Score.Wickets"));
                var oversSpan = new Span();
                // The cast throws if the resource under this key is not an IValueConverter.
                oversSpan.SetBinding(Span.TextProperty, new Binding("Score.Overs", converter: (IValueConverter)FindResource("FloatWith1DpConverter")));

                var scoreText = new FormattedString();
                scoreText.Spans.Add(runsSpan);
                scoreText.Spans.Add(new Span { Text = "-" });
                scoreText.Spans.Add(wicketsSpan);
                scoreText.Spans.Add(new Span { Text = " (" });
                scoreText.Spans.Add(oversSpan);
                scoreText.Spans.Add(new Span { Text = ")" });

                var scoreLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)),
                    FormattedText = scoreText
                };
                details.Children.Add(scoreLabel);
                content.Children.Add(details);

                // The glyph only renders as intended if the FontAwesomeSolid resource names a font
                // that contains this code point.
                var chevron = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    FontFamily = (string)FindResource("FontAwesomeSolid"),
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    HorizontalOptions = LayoutOptions.Center,
                    Text = "\uF078",
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(chevron, 2);
                content.Children.Add(chevron);

                card.Content = content;
                root.Children.Add(card);
                return root;
            }

            /// <summary>
            /// Lookup order is parentValues first to last, then Application.Current.Resources, so a
            /// key defined closer to the page overrides the application-wide one.
            /// </summary>
            private object FindResource(string key)
            {
                object value;
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        // Resources on a VisualElement can be null, which is checked before
                        // TryGetValue.
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out value))
                            return value;
                        if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out value))
                            return value;
                    }
                }
                // If no source has the key, the ResourceDictionary indexer throws
                // KeyNotFoundException rather than returning null.
                return Application.Current.Resources[key];
            }
        }
    }
}
