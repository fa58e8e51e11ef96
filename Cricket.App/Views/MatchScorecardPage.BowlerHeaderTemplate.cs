/*
 * Builds the header row of a bowling scorecard section in code: a six-column grid of bold gray
 * labels sits in a stack, inside a flat padded frame, inside a root grid. LoadDataTemplate creates
 * new views on each call and uses CreateHeaderLabel to style and place each label.
 */
using Xamarin.Forms;

namespace Cricket.App.Views {
	public partial class MatchScorecardPage : ContentPage {
		private sealed partial class BowlerHeaderTemplate {
			internal object LoadDataTemplate() {
				var headerGrid = new Grid();
				// Gives the first column the default star width, so the player name takes whatever
				// space the fixed stat columns leave.
				headerGrid.ColumnDefinitions.Add(new ColumnDefinition());
				headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
				headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
				headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
				headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(28) });
				// The economy column is 44 units, wider than the 28-unit count columns.
				headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(44) });

				headerGrid.Children.Add(CreateHeaderLabel("Player", 0, null));
				headerGrid.Children.Add(CreateHeaderLabel("O", 1, TextAlignment.Center));
				headerGrid.Children.Add(CreateHeaderLabel("M", 2, TextAlignment.Center));
				headerGrid.Children.Add(CreateHeaderLabel("R", 3, TextAlignment.Center));
				headerGrid.Children.Add(CreateHeaderLabel("W", 4, TextAlignment.Center));
				headerGrid.Children.Add(CreateHeaderLabel("Econ", 5, TextAlignment.End));

				var stack = new StackLayout();
				stack.Children.Add(headerGrid);

				var frame = new Frame {
					Margin = new Thickness(0),
					Padding = new Thickness(16),
					CornerRadius = 0f,
					HasShadow = false,
					Content = stack
				};
				// Uses a dynamic resource so the background follows the current "ForegroundColor"
				// resource value.
				frame.SetDynamicResource(VisualElement.BackgroundColorProperty, "ForegroundColor");

				var root = new Grid();
				root.Children.Add(frame);
				return root;
			}

			private static Label CreateHeaderLabel(string text, int column, TextAlignment? alignment) {
				var label = new Label {
					FontAttributes = FontAttributes.Bold,
					FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)),
					Text = text
				};
				Grid.SetColumn(label, column);
				// A null alignment, passed only for "Player", leaves the label's default start
				// alignment.
				if (alignment.HasValue)
					label.HorizontalTextAlignment = alignment.Value;
				label.SetDynamicResource(Label.TextColorProperty, "GrayColor");
				return label;
			}
		}
	}
}
