/*
 * Builds, in code, the visual tree for one match card used as a data template. The tree is a root
 * Grid holding a styled Frame, whose inner five-row, three-column Grid carries a header strip, a
 * title line, a summary line and one row each for the home and away teams. The match data (type,
 * start time, status, series and match names, summary, team colours, logos and scores) reaches the
 * controls only through bindings against the item's binding context, so the method creates
 * controls and never reads that data itself. Styles, colours and converters are fetched by key
 * from the application resources, so those entries must exist before the method runs; a missing
 * key or an entry of the wrong type makes the call fail. Each call returns a new tree, so no two
 * cards share a control.
 */
using Xamarin.Forms;

namespace Cricket.App
{
	/// <summary>
	/// Class containing the XAML definition, <see cref="Cricket.App.App" />.
	/// </summary>
	public partial class App : global::Xamarin.Forms.Application
	{
		/// <summary>
		/// Class building the match card data template.
		/// </summary>
		private sealed partial class MatchTemplate
		{
			/// <summary>
			/// Function to construct the match card, returning <see cref="object" />.
			/// </summary>
			internal object LoadDataTemplate()
			{
				// The application-wide dictionary is captured once, and every style, colour and
				// converter lookup below goes through it.
				global::Xamarin.Forms.ResourceDictionary resources = global::Xamarin.Forms.Application.Current.Resources;
				// Named sizes are resolved once per call for the running platform: Micro for the
				// header badges and date, Default for the title and summary, Medium for the team
				// names and scores.
				double microSize = global::Xamarin.Forms.Device.GetNamedSize(global::Xamarin.Forms.NamedSize.Micro, typeof(global::Xamarin.Forms.Label));
				double defaultSize = global::Xamarin.Forms.Device.GetNamedSize(global::Xamarin.Forms.NamedSize.Default, typeof(global::Xamarin.Forms.Label));
				double mediumSize = global::Xamarin.Forms.Device.GetNamedSize(global::Xamarin.Forms.NamedSize.Medium, typeof(global::Xamarin.Forms.Label));

				// The method returns this outer Grid rather than the Frame, so the styled card
				// always sits inside a plain container.
				global::Xamarin.Forms.Grid root = new global::Xamarin.Forms.Grid();

				global::Xamarin.Forms.Frame card = new global::Xamarin.Forms.Frame();
				// With zero card padding, the inner grid's margin alone sets the spacing: 12 on
				// the left, right and bottom, and 0 on top, so the header strip sits against the
				// card's top edge.
				card.Padding = new global::Xamarin.Forms.Thickness(0);
				card.Style = (global::Xamarin.Forms.Style)resources["Card"];

				global::Xamarin.Forms.Grid cardGrid = new global::Xamarin.Forms.Grid();
				cardGrid.Margin = new global::Xamarin.Forms.Thickness(12, 0, 12, 12);
				// Row 0 holds the header, row 1 the title and row 2 the summary, all Auto-sized;
				// rows 3 and 4 are fixed at 36 units for the home and away teams. Of the columns,
				// 56 is for the logo and 150 for the name, and the star column takes the rest: on
				// a card 320 wide, minus 24 of margin, the star column gets 296 - 56 - 150 = 90.
				cardGrid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Auto });
				cardGrid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Auto });
				cardGrid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Auto });
				cardGrid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = new global::Xamarin.Forms.GridLength(36) });
				cardGrid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = new global::Xamarin.Forms.GridLength(36) });
				cardGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = new global::Xamarin.Forms.GridLength(56) });
				cardGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = new global::Xamarin.Forms.GridLength(150) });
				cardGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Star });

				// The header strip gets no SetRow call, so it stays in row 0 and spans all three
				// columns; its own 80/star/80 columns give both badges equal room and keep the
				// date centred between them.
				global::Xamarin.Forms.Grid headerGrid = new global::Xamarin.Forms.Grid();
				global::Xamarin.Forms.Grid.SetColumn(headerGrid, 0);
				global::Xamarin.Forms.Grid.SetColumnSpan(headerGrid, 3);
				headerGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = new global::Xamarin.Forms.GridLength(80) });
				headerGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Star });
				headerGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = new global::Xamarin.Forms.GridLength(80) });

				global::Xamarin.Forms.Frame typeFrame = new global::Xamarin.Forms.Frame();
				global::Xamarin.Forms.Grid.SetColumn(typeFrame, 0);
				typeFrame.Padding = new global::Xamarin.Forms.Thickness(6, 2);
				typeFrame.BackgroundColor = (global::Xamarin.Forms.Color)resources["PrimaryColor"];
				// CornerRadius 0 gives the type badge square corners, and Start alignment pins it
				// to the left edge of its 80-unit column.
				typeFrame.CornerRadius = 0f;
				typeFrame.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.Start;
				typeFrame.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center;
				global::Xamarin.Forms.Label typeLabel = new global::Xamarin.Forms.Label();
				typeLabel.FontAttributes = global::Xamarin.Forms.FontAttributes.Bold;
				typeLabel.FontSize = microSize;
				typeLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, "Type");
				typeLabel.TextColor = global::Xamarin.Forms.Color.White;
				typeFrame.Content = typeLabel;
				headerGrid.Children.Add(typeFrame);

				global::Xamarin.Forms.Label dateLabel = new global::Xamarin.Forms.Label();
				global::Xamarin.Forms.Grid.SetColumn(dateLabel, 1);
				dateLabel.Padding = new global::Xamarin.Forms.Thickness(6, 2);
				dateLabel.FontAttributes = global::Xamarin.Forms.FontAttributes.Bold;
				dateLabel.FontSize = microSize;
				dateLabel.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.Center;
				// The start time passes through the resource converter with a format parameter. If
				// the converter hands that parameter to DateTime.ToString, a start of 5 March at
				// 14:30 reads "05 March, 2:30 PM".
				dateLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("StartDateTime", converter: (global::Xamarin.Forms.IValueConverter)resources["DateTimeToStringConverter"], converterParameter: "dd MMMM, h:mm tt"));
				dateLabel.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center;
				headerGrid.Children.Add(dateLabel);

				// The status badge mirrors the type badge, but its End alignment pushes it against
				// the right edge of column 2.
				global::Xamarin.Forms.Frame statusFrame = new global::Xamarin.Forms.Frame();
				global::Xamarin.Forms.Grid.SetColumn(statusFrame, 2);
				statusFrame.Padding = new global::Xamarin.Forms.Thickness(6, 2);
				statusFrame.BackgroundColor = (global::Xamarin.Forms.Color)resources["PrimaryColor"];
				statusFrame.CornerRadius = 0f;
				statusFrame.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.End;
				statusFrame.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center;
				global::Xamarin.Forms.Label statusLabel = new global::Xamarin.Forms.Label();
				statusLabel.FontAttributes = global::Xamarin.Forms.FontAttributes.Bold;
				statusLabel.FontSize = microSize;
				statusLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, "Status");
				statusLabel.TextColor = global::Xamarin.Forms.Color.White;
				statusFrame.Content = statusLabel;
				headerGrid.Children.Add(statusFrame);

				cardGrid.Children.Add(headerGrid);

				global::Xamarin.Forms.Label titleLabel = new global::Xamarin.Forms.Label();
				global::Xamarin.Forms.Grid.SetRow(titleLabel, 1);
				global::Xamarin.Forms.Grid.SetColumn(titleLabel, 0);
				global::Xamarin.Forms.Grid.SetColumnSpan(titleLabel, 3);
				titleLabel.FontSize = defaultSize;
				titleLabel.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center;
				// The title is built from three spans: the bound series name, a fixed " - "
				// separator and the bound match name.
				global::Xamarin.Forms.FormattedString title = new global::Xamarin.Forms.FormattedString();
				global::Xamarin.Forms.Span seriesSpan = new global::Xamarin.Forms.Span();
				seriesSpan.SetBinding(global::Xamarin.Forms.Span.TextProperty, "Series.Name");
				title.Spans.Add(seriesSpan);
				title.Spans.Add(new global::Xamarin.Forms.Span { Text = " - " });
				global::Xamarin.Forms.Span nameSpan = new global::Xamarin.Forms.Span();
				nameSpan.SetBinding(global::Xamarin.Forms.Span.TextProperty, "Name");
				title.Spans.Add(nameSpan);
				titleLabel.FormattedText = title;
				cardGrid.Children.Add(titleLabel);

				global::Xamarin.Forms.Label summaryLabel = new global::Xamarin.Forms.Label();
				global::Xamarin.Forms.Grid.SetRow(summaryLabel, 2);
				global::Xamarin.Forms.Grid.SetColumn(summaryLabel, 0);
				global::Xamarin.Forms.Grid.SetColumnSpan(summaryLabel, 3);
				summaryLabel.FontAttributes = global::Xamarin.Forms.FontAttributes.Bold;
				summaryLabel.FontSize = defaultSize;
				// Visibility is bound to the same Summary value as the text, through the inverse
				// string-to-bool converter, so that converter alone decides which summaries show.
				// Because row 2 is Auto-sized, its height follows this label.
				summaryLabel.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("Summary", converter: (global::Xamarin.Forms.IValueConverter)resources["InverseStringToBoolConverter"]));
				summaryLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, "Summary");
				summaryLabel.TextColor = (global::Xamarin.Forms.Color)resources["PrimaryColor"];
				cardGrid.Children.Add(summaryLabel);

				// The frame's background is bound to the team colour, so its 2-unit padding shows
				// as a coloured border around the logo. IsClippedToBounds keeps the AspectFill
				// image, which may overflow while filling, inside the frame.
				global::Xamarin.Forms.Frame homeLogoFrame = new global::Xamarin.Forms.Frame();
				global::Xamarin.Forms.Grid.SetRow(homeLogoFrame, 3);
				global::Xamarin.Forms.Grid.SetColumn(homeLogoFrame, 0);
				homeLogoFrame.Padding = new global::Xamarin.Forms.Thickness(2);
				homeLogoFrame.SetBinding(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, "HomeTeam.Color");
				homeLogoFrame.BorderColor = global::Xamarin.Forms.Color.Transparent;
				homeLogoFrame.HasShadow = false;
				homeLogoFrame.IsClippedToBounds = true;
				global::Xamarin.Forms.Image homeLogo = new global::Xamarin.Forms.Image();
				homeLogo.Aspect = global::Xamarin.Forms.Aspect.AspectFill;
				global::Xamarin.Forms.UriImageSource homeLogoSource = new global::Xamarin.Forms.UriImageSource();
				// With caching on and a validity of 365 days, a logo URL fetched once is reused
				// from the cache instead of being downloaded again for every card that shows the
				// same team.
				homeLogoSource.CacheValidity = new global::System.TimeSpan(365, 0, 0, 0);
				homeLogoSource.CachingEnabled = true;
				homeLogoSource.SetBinding(global::Xamarin.Forms.UriImageSource.UriProperty, "HomeTeam.LogoUrl");
				homeLogo.Source = homeLogoSource;
				homeLogoFrame.Content = homeLogo;
				cardGrid.Children.Add(homeLogoFrame);

				global::Xamarin.Forms.Label homeNameLabel = new global::Xamarin.Forms.Label();
				global::Xamarin.Forms.Grid.SetRow(homeNameLabel, 3);
				global::Xamarin.Forms.Grid.SetColumn(homeNameLabel, 1);
				homeNameLabel.FontAttributes = global::Xamarin.Forms.FontAttributes.Bold;
				homeNameLabel.FontSize = mediumSize;
				homeNameLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, "HomeTeam.Name");
				homeNameLabel.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center;
				cardGrid.Children.Add(homeNameLabel);

				// The score shares row 3 with the name but spans columns 1 and 2 with end-aligned
				// text, so it sits at the card's right edge. A long team name in column 1 can run
				// into the area the score spans.
				global::Xamarin.Forms.Label homeScoreLabel = new global::Xamarin.Forms.Label();
				global::Xamarin.Forms.Grid.SetRow(homeScoreLabel, 3);
				global::Xamarin.Forms.Grid.SetColumn(homeScoreLabel, 1);
				global::Xamarin.Forms.Grid.SetColumnSpan(homeScoreLabel, 2);
				homeScoreLabel.FontAttributes = global::Xamarin.Forms.FontAttributes.Bold;
				homeScoreLabel.FontSize = mediumSize;
				homeScoreLabel.HorizontalTextAlignment = global::Xamarin.Forms.TextAlignment.End;
				homeScoreLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("HomeTeamScore", converter: (global::Xamarin.Forms.IValueConverter)resources["ScoreToStringConverter"]));
				// Html text type makes the label render the converter's output as markup rather
				// than as literal characters.
				homeScoreLabel.TextType = global::Xamarin.Forms.TextType.Html;
				homeScoreLabel.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center;
				cardGrid.Children.Add(homeScoreLabel);

				// Unlike the home logo, the away frame and its image both request a height of 28
				// inside the 36-unit row, so the two team rows may size their logos differently.
				global::Xamarin.Forms.Frame awayLogoFrame = new global::Xamarin.Forms.Frame();
				global::Xamarin.Forms.Grid.SetRow(awayLogoFrame, 4);
				global::Xamarin.Forms.Grid.SetColumn(awayLogoFrame, 0);
				awayLogoFrame.Padding = new global::Xamarin.Forms.Thickness(2);
				awayLogoFrame.SetBinding(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, "AwayTeam.Color");
				awayLogoFrame.BorderColor = global::Xamarin.Forms.Color.Transparent;
				awayLogoFrame.HasShadow = false;
				awayLogoFrame.HeightRequest = 28;
				awayLogoFrame.IsClippedToBounds = true;
				global::Xamarin.Forms.Image awayLogo = new global::Xamarin.Forms.Image();
				awayLogo.Aspect = global::Xamarin.Forms.Aspect.AspectFill;
				awayLogo.HeightRequest = 28;
				global::Xamarin.Forms.UriImageSource awayLogoSource = new global::Xamarin.Forms.UriImageSource();
				awayLogoSource.CacheValidity = new global::System.TimeSpan(365, 0, 0, 0);
				awayLogoSource.CachingEnabled = true;
				awayLogoSource.SetBinding(global::Xamarin.Forms.UriImageSource.UriProperty, "AwayTeam.LogoUrl");
				awayLogo.Source = awayLogoSource;
				awayLogoFrame.Content = awayLogo;
				cardGrid.Children.Add(awayLogoFrame);

				global::Xamarin.Forms.Label awayNameLabel = new global::Xamarin.Forms.Label();
				global::Xamarin.Forms.Grid.SetRow(awayNameLabel, 4);
				global::Xamarin.Forms.Grid.SetColumn(awayNameLabel, 1);
				awayNameLabel.FontAttributes = global::Xamarin.Forms.FontAttributes.Bold;
				awayNameLabel.FontSize = mediumSize;
				awayNameLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, "AwayTeam.Name");
				awayNameLabel.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center;
				cardGrid.Children.Add(awayNameLabel);

				global::Xamarin.Forms.Label awayScoreLabel = new global::Xamarin.Forms.Label();
				global::Xamarin.Forms.Grid.SetRow(awayScoreLabel, 4);
				global::Xamarin.Forms.Grid.SetColumn(awayScoreLabel, 1);
				global::Xamarin.Forms.Grid.SetColumnSpan(awayScoreLabel, 2);
				awayScoreLabel.FontAttributes = global::Xamarin.Forms.FontAttributes.Bold;
				awayScoreLabel.FontSize = mediumSize;
				awayScoreLabel.HorizontalTextAlignment = global::Xamarin.Forms.TextAlignment.End;
				// The away score uses the same converter, Html rendering and span as the home
				// score, so both scores line up at the right edge.
				awayScoreLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("AwayTeamScore", converter: (global::Xamarin.Forms.IValueConverter)resources["ScoreToStringConverter"]));
				awayScoreLabel.TextType = global::Xamarin.Forms.TextType.Html;
				awayScoreLabel.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center;
				cardGrid.Children.Add(awayScoreLabel);

				// The tree is assembled from the inside out: the inner grid goes into the card,
				// and the card goes into the root that the method returns.
				card.Content = cardGrid;
				root.Children.Add(card);
				return root;
			}
		}
	}
}
