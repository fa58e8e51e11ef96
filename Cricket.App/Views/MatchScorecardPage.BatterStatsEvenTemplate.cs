/*
 * Builds, in code, the visual tree for one batter's row in the scorecard and resolves the styling
 * resources it needs. LoadDataTemplate creates a six-column Grid with a name/dismissal stack
 * followed by runs, balls, fours, sixes and strike-rate labels. Each value comes from a binding on
 * the row's item. Every resource key goes through FindResource, which searches the elements in
 * parentValues first and then the application resources.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Cricket.App.Views
{
	public partial class MatchScorecardPage : ContentPage
	{
		sealed partial class BatterStatsEvenTemplate
		{
			/// <summary>
			/// Resource scopes searched in array order, so a key in an earlier element wins over
			/// the same key later or at application level; null or non-VisualElement entries are
			/// skipped.
			/// </summary>
			internal object[] parentValues;

			/// <summary>
			/// Bindings here have no Source, so they resolve against the BindingContext the row
			/// inherits. Any missing resource key throws before the Grid is returned.
			/// </summary>
			internal object LoadDataTemplate()
			{
				var gdGrid = new Grid();
				// Both casts throw if the resource found under the key is of another type.
				gdGrid.Padding = (Thickness)FindResource("ItemPadding");
				gdGrid.BackgroundColor = (Color)FindResource("BackgroundColor");

				// The four stat columns share this absolute 28-unit width.
				GridLength batterFieldWidth = new GridLength(28);
				// The first column has the default star width and takes what the fixed columns
				// leave: with 300 units of content width it gets 300 − 4×28 − 44 = 144, less
				// column spacing.
				gdGrid.ColumnDefinitions.Add(new ColumnDefinition());
				gdGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = batterFieldWidth });
				gdGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = batterFieldWidth });
				gdGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = batterFieldWidth });
				gdGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = batterFieldWidth });
				gdGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(44) });

				// Col0
				var stvrBatterCol = new StackLayout();
				stvrBatterCol.SetValue(Grid.ColumnProperty, 0);
				// Zero spacing keeps the dismissal line directly under the name.
				stvrBatterCol.SetValue(StackLayout.SpacingProperty, 0.0);
				stvrBatterCol.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);

				var lblBatter = new Label();
				lblBatter.SetValue(Label.FontAttributesProperty, FontAttributes.Bold);
				lblBatter.SetValue(Label.FontSizeProperty, Device.GetNamedSize(NamedSize.Default, typeof(Label)));
				lblBatter.SetBinding(Label.TextProperty, new Xamarin.Forms.Binding {
					Path = "Name"
				});

				// The same converter and IsBatting path colour every label in the row, so the
				// whole row changes colour together when the batter's state changes.
				lblBatter.SetBinding(Label.TextColorProperty, new Xamarin.Forms.Binding {
					Converter = (IValueConverter)FindResource("IsBattingToTextColorConverter"),
					Path = "IsBatting"
				});

				// The name is rendered from these spans: the Name value, then whatever
				// IsOnStrikeToSignConverter produces for IsOnStrike.
				var fstName = new FormattedString();
				var fstNameSpan0 = new Xamarin.Forms.Span();
				fstNameSpan0.SetBinding(Xamarin.Forms.Span.TextProperty, new Xamarin.Forms.Binding {
					Path = "Name"
				});

				fstName.Spans.Add(fstNameSpan0);

				var fstNameSpan1 = new Xamarin.Forms.Span();
				fstNameSpan1.SetBinding(Xamarin.Forms.Span.TextProperty, new Xamarin.Forms.Binding {
					Converter = (IValueConverter)FindResource("IsOnStrikeToSignConverter"),
					Path = "IsOnStrike"
				});

				fstName.Spans.Add(fstNameSpan1);

				// A non-null FormattedText is what the Label displays.
				lblBatter.SetValue(Label.FormattedTextProperty, fstName);

				stvrBatterCol.Children.Add(lblBatter);

				var lblHowOut = new Label();
				lblHowOut.SetValue(Label.FontSizeProperty, Device.GetNamedSize(NamedSize.Micro, typeof(Label)));
				// Visibility is derived from the HowOut string through a converter, so the
				// Micro-sized dismissal line can be shown or hidden per batter.
				lblHowOut.SetBinding(VisualElement.IsVisibleProperty, new Xamarin.Forms.Binding {
					Converter = (IValueConverter)FindResource("InverseStringToBoolConverter"),
					Path = "HowOut"
				});

				lblHowOut.SetBinding(Label.TextProperty, new Xamarin.Forms.Binding {
					Path = "HowOut"
				});

				lblHowOut.SetBinding(Label.TextColorProperty, new Xamarin.Forms.Binding {
					Converter = (IValueConverter)FindResource("IsBattingToTextColorConverter"),
					Path = "IsBatting"
				});

				stvrBatterCol.Children.Add(lblHowOut);

				gdGrid.Children.Add(stvrBatterCol);

				// Col1
				var lblRuns = new Label();
				// Runs is the only stat in bold, which sets it apart from the other numbers.
				lblRuns.SetValue(Grid.ColumnProperty, 1);
				lblRuns.SetValue(Label.FontAttributesProperty, FontAttributes.Bold);
				lblRuns.SetValue(Label.FontSizeProperty, Device.GetNamedSize(NamedSize.Default, typeof(Label)));
				lblRuns.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Center);
				lblRuns.SetBinding(Label.TextProperty, new Xamarin.Forms.Binding {
					Path = "Runs"
				});

				lblRuns.SetBinding(Label.TextColorProperty, new Xamarin.Forms.Binding {
					Converter = (IValueConverter)FindResource("IsBattingToTextColorConverter"),
					Path = "IsBatting"
				});

				lblRuns.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);
				gdGrid.Children.Add(lblRuns);

				// Col2
				var lblBalls = new Label();
				lblBalls.SetValue(Grid.ColumnProperty, 2);
				lblBalls.SetValue(Label.FontSizeProperty, Device.GetNamedSize(NamedSize.Default, typeof(Label)));
				lblBalls.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Center);
				lblBalls.SetBinding(Label.TextProperty, new Xamarin.Forms.Binding {
					Path = "Balls"
				});

				lblBalls.SetBinding(Label.TextColorProperty, new Xamarin.Forms.Binding {
					Converter = (IValueConverter)FindResource("IsBattingToTextColorConverter"),
					Path = "IsBatting"
				});

				lblBalls.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);
				gdGrid.Children.Add(lblBalls);

				// Col3
				var lblFours = new Label();
				lblFours.SetValue(Grid.ColumnProperty, 3);
				lblFours.SetValue(Label.FontSizeProperty, Device.GetNamedSize(NamedSize.Default, typeof(Label)));
				lblFours.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Center);
				lblFours.SetBinding(Label.TextProperty, new Xamarin.Forms.Binding {
					Path = "Fours"
				});

				lblFours.SetBinding(Label.TextColorProperty, new Xamarin.Forms.Binding {
					Converter = (IValueConverter)FindResource("IsBattingToTextColorConverter"),
					Path = "IsBatting"
				});

				lblFours.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);
				gdGrid.Children.Add(lblFours);

				// Col4
				var lblSixes = new Label();
				lblSixes.SetValue(Grid.ColumnProperty, 4);
				lblSixes.SetValue(Label.FontSizeProperty, Device.GetNamedSize(NamedSize.Default, typeof(Label)));
				lblSixes.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Center);
				lblSixes.SetBinding(Label.TextProperty, new Xamarin.Forms.Binding {
					Path = "Sixes"
				});

				lblSixes.SetBinding(Label.TextColorProperty, new Xamarin.Forms.Binding {
					Converter = (IValueConverter)FindResource("IsBattingToTextColorConverter"),
					Path = "IsBatting"
				});

				lblSixes.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);
				gdGrid.Children.Add(lblSixes);

				// Col5
				var lblStrikeRate = new Label();
				// Strike rate sits in the wider 44-unit column and is end-aligned so the decimal
				// figures line up on the right edge.
				lblStrikeRate.SetValue(Grid.ColumnProperty, 5);
				lblStrikeRate.SetValue(Label.FontSizeProperty, Device.GetNamedSize(NamedSize.Default, typeof(Label)));
				lblStrikeRate.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.End);
				// FloatWith2DpConverter formats the raw StrikeRate value for display instead of
				// showing it unformatted.
				lblStrikeRate.SetBinding(Label.TextProperty, new Xamarin.Forms.Binding {
					Converter = (IValueConverter)FindResource("FloatWith2DpConverter"),
					Path = "StrikeRate"
				});

				lblStrikeRate.SetBinding(Label.TextColorProperty, new Xamarin.Forms.Binding {
					Converter = (IValueConverter)FindResource("IsBattingToTextColorConverter"),
					Path = "IsBatting"
				});

				lblStrikeRate.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);
				gdGrid.Children.Add(lblStrikeRate);

				return gdGrid;
			}

			/// <summary>
			/// Local lookup that stands in for StaticResource, returning the first match found.
			/// </summary>
			object FindResource(string key)
			{
				// With no parent scopes, only the application resources are checked.
				if (parentValues != null)
				{
					foreach (object parent in parentValues)
					{
						// TryGetValue on the element's ResourceDictionary; the first element
						// holding the key ends the search.
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
							return value;
					}
				}

				// Application-wide resources are the fallback when no element in parentValues
				// defines the key.
				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
					return appValue;

				// An unresolved key fails loudly, so every key used in LoadDataTemplate must be
				// defined in some searched scope.
				throw new KeyNotFoundException($"StaticResource not found for key {key}");
			}
		}
	}
}
