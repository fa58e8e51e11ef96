/*
 * Builds in code the view tree for one innings' batting card: a header row of column titles, a
 * bindable list of batter rows, an extras line and a total line, each bound by path to the item's
 * binding context. LoadDataTemplate assembles the tree and uses the two helpers for header labels
 * and bound text spans. Every style, margin, color and converter lookup goes through
 * FindStaticResource, which reads parentValues. parentValues must therefore be set before
 * LoadDataTemplate runs, because a null array makes the first lookup throw.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Cricket.App.Views
{
  public partial class MatchScorecardPage : ContentPage
  {
    private sealed partial class InningBattingStatsTemplate
    {
      /// <summary>
      /// Scopes that FindStaticResource searches in array order, before it falls back to
      /// application resources; the first scope holding a key wins, so scopes listed earlier
      /// override later ones.
      /// </summary>
      internal object[] parentValues;

      internal object LoadDataTemplate()
      {
        Grid root = new Grid();
        Frame card = new Frame();
        card.Style = (Style) this.FindStaticResource("Card");
        StackLayout content = new StackLayout();

        Grid header = new Grid();
        header.Margin = (Thickness) this.FindStaticResource("ContentPadding");
        // The star-sized first column takes the width left after the fixed columns (four of 28
        // units and one of 44), so the player name gets the remaining space.
        header.ColumnDefinitions.Add(new ColumnDefinition());
        header.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(28.0) });
        header.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(28.0) });
        header.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(28.0) });
        header.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(28.0) });
        header.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(44.0) });
        // A null alignment leaves the player column at the label's default alignment; the stat
        // columns pass an explicit one.
        header.Children.Add(this.CreateHeaderLabel("Player", 0, null));
        header.Children.Add(this.CreateHeaderLabel("R", 1, TextAlignment.Center));
        header.Children.Add(this.CreateHeaderLabel("B", 2, TextAlignment.Center));
        header.Children.Add(this.CreateHeaderLabel("4's", 3, TextAlignment.Center));
        header.Children.Add(this.CreateHeaderLabel("6's", 4, TextAlignment.Center));
        header.Children.Add(this.CreateHeaderLabel("S/R", 5, TextAlignment.End));
        content.Children.Add(header);

        StackLayout batters = new StackLayout();
        // The item template selector comes from a dynamic resource, so the row template follows
        // later changes to that key; item spacing is zeroed so that rows sit flush.
        batters.SetDynamicResource(BindableLayout.ItemTemplateSelectorProperty, "BatterStatsAlternateColorDataTemplateSelector");
        batters.SetBinding(BindableLayout.ItemsSourceProperty, "Batters");
        batters.Spacing = 0.0;
        content.Children.Add(batters);

        Grid extrasGrid = new Grid();
        extrasGrid.Margin = (Thickness) this.FindStaticResource("ItemPadding");
        extrasGrid.ColumnDefinitions.Add(new ColumnDefinition());
        // Same 170-unit value column as the total grid below, so the extras runs and the total
        // score start at the same horizontal position.
        extrasGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(170.0) });
        StackLayout extrasStack = new StackLayout();
        Grid.SetColumn(extrasStack, 0);
        Label extrasTitle = new Label();
        extrasTitle.FontAttributes = FontAttributes.Bold;
        extrasTitle.FontSize = Device.GetNamedSize(NamedSize.Default, typeof (Label));
        extrasTitle.Text = "Extras";
        extrasStack.Children.Add(extrasTitle);
        Label extrasDetail = new Label();
        extrasDetail.FontSize = Device.GetNamedSize(NamedSize.Micro, typeof (Label));
        extrasDetail.TextColor = (Color) this.FindStaticResource("GrayColor");
        FormattedString extrasText = new FormattedString();
        // Literal and bound spans alternate, so with wides 3, no-balls 1, byes 0 and leg byes 2
        // the line reads "W 3 • NB 1 • B 0 • LB 2".
        extrasText.Spans.Add(new Span() { Text = "W " });
        extrasText.Spans.Add(this.CreateBoundSpan(new Binding("Extras.Wides")));
        extrasText.Spans.Add(new Span() { Text = " • " });
        extrasText.Spans.Add(new Span() { Text = "NB " });
        extrasText.Spans.Add(this.CreateBoundSpan(new Binding("Extras.NoBalls")));
        extrasText.Spans.Add(new Span() { Text = " • " });
        extrasText.Spans.Add(new Span() { Text = "B " });
        extrasText.Spans.Add(this.CreateBoundSpan(new Binding("Extras.Byes")));
        extrasText.Spans.Add(new Span() { Text = " • " });
        extrasText.Spans.Add(new Span() { Text = "LB " });
        extrasText.Spans.Add(this.CreateBoundSpan(new Binding("Extras.LegByes")));
        extrasDetail.FormattedText = extrasText;
        extrasStack.Children.Add(extrasDetail);
        extrasGrid.Children.Add(extrasStack);
        Label extrasRuns = new Label();
        Grid.SetColumn(extrasRuns, 1);
        extrasRuns.FontAttributes = FontAttributes.Bold;
        extrasRuns.FontSize = Device.GetNamedSize(NamedSize.Default, typeof (Label));
        extrasRuns.HorizontalTextAlignment = TextAlignment.Start;
        extrasRuns.SetBinding(Label.TextProperty, "Extras.Runs");
        extrasGrid.Children.Add(extrasRuns);
        content.Children.Add(extrasGrid);

        Grid totalGrid = new Grid();
        totalGrid.Margin = (Thickness) this.FindStaticResource("ContentPadding");
        totalGrid.ColumnDefinitions.Add(new ColumnDefinition());
        totalGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(170.0) });
        Label totalTitle = new Label();
        Grid.SetColumn(totalTitle, 0);
        totalTitle.FontAttributes = FontAttributes.Bold;
        totalTitle.FontSize = Device.GetNamedSize(NamedSize.Default, typeof (Label));
        totalTitle.Text = "Total";
        totalGrid.Children.Add(totalTitle);
        Label totalScore = new Label();
        Grid.SetColumn(totalScore, 1);
        totalScore.FontAttributes = FontAttributes.Bold;
        totalScore.FontSize = Device.GetNamedSize(NamedSize.Default, typeof (Label));
        totalScore.HorizontalTextAlignment = TextAlignment.Start;
        FormattedString totalText = new FormattedString();
        // With Runs 245 and Wickets 6 the line begins "245-6 (", then shows the overs value as
        // returned by the converter resource, then ")".
        totalText.Spans.Add(this.CreateBoundSpan(new Binding("Score.Runs")));
        totalText.Spans.Add(new Span() { Text = "-" });
        totalText.Spans.Add(this.CreateBoundSpan(new Binding("Score.Wickets")));
        totalText.Spans.Add(new Span() { Text = " (" });
        totalText.Spans.Add(this.CreateBoundSpan(new Binding("Score.Overs", converter: (IValueConverter) this.FindStaticResource("FloatWith1DpConverter"))));
        totalText.Spans.Add(new Span() { Text = ")" });
        totalScore.FormattedText = totalText;
        totalGrid.Children.Add(totalScore);
        content.Children.Add(totalGrid);

        card.Content = content;
        // The card is wrapped in a root Grid, and that root is the object returned as the template
        // content.
        root.Children.Add(card);
        return root;
      }

      private Label CreateHeaderLabel(string text, int column, TextAlignment? alignment)
      {
        Label label = new Label();
        Grid.SetColumn(label, column);
        label.FontAttributes = FontAttributes.Bold;
        label.FontSize = Device.GetNamedSize(NamedSize.Default, typeof (Label));
        // Alignment is applied only when a value is given, so passing null keeps the label's
        // default.
        if (alignment.HasValue)
          label.HorizontalTextAlignment = alignment.Value;
        label.Text = text;
        label.TextColor = (Color) this.FindStaticResource("GrayColor");
        return label;
      }

      /// <summary>
      /// The span's text is bound rather than set once, so it updates when the bound source
      /// property changes; each call binds a new span to the binding it is given.
      /// </summary>
      private Span CreateBoundSpan(Binding binding)
      {
        Span span = new Span();
        span.SetBinding(Span.TextProperty, binding);
        return span;
      }

      private object FindStaticResource(string key)
      {
        // In each scope a VisualElement's own Resources are checked, with a null guard, and a bare
        // ResourceDictionary is checked directly; other object types are skipped.
        foreach (object parent in this.parentValues)
        {
          if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
            return value;
          if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out object entry))
            return entry;
        }
        // Application.Current can be null, for example when no application is running, and in that
        // case the lookup goes straight to the exception.
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object applicationValue))
          return applicationValue;
        // Throwing instead of returning null makes a missing key fail at template load, and the
        // casts at the call sites would fail on a null Thickness or Color anyway.
        throw new KeyNotFoundException("StaticResource not found for key " + key);
      }
    }
  }
}
