/*
 * Builds, in code, the list-item view for a cricket series: a styled card with an image on the
 * left and the name and date range on the right. Each view binds to the ImageUrl, Name,
 * StartDateTime and EndDateTime properties of its item. It reads the "DateTimeToStringConverter",
 * "ContentPadding" and "Card" entries from the running application's resources, so these must be
 * registered before any item is built.
 */
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using Au.Com.Cricket.ApiV2;
using Cricket.App.ViewModels.Items;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

[assembly: ExportFont("MikadoStencilKit-Regular.otf", Alias="MikadokStencil")]
[assembly: InternalsVisibleTo(assemblyName : "Cricket.App.UnitTests")]

namespace Cricket.App
{
    public partial class App : Application
    {
        /// <summary>
        /// Each read returns a new DataTemplate, and the template calls CreateSeriesItem once per
        /// item view it creates.
        /// </summary>
        internal static DataTemplate SeriesItemTemplate => new DataTemplate(CreateSeriesItem);

        private static object CreateSeriesItem()
        {
            // Resources are looked up on every call, so Application.Current must already be set.
            var resources = Current.Resources;
            var dateConverter = (IValueConverter)resources["DateTimeToStringConverter"];

            // Images are cached by URI for a year, so a changed image behind the same URL may keep
            // showing the cached copy.
            var imageSource = new UriImageSource
            {
                CacheValidity = TimeSpan.FromDays(365),
                CachingEnabled = true
            };
            imageSource.SetBinding(UriImageSource.UriProperty, new Binding("ImageUrl"));

            var image = new Image
            {
                HeightRequest = 64d,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Source = imageSource
            };
            // Column 0 is the fixed 72-unit column defined below, which leaves room around the
            // 64-high image.
            Grid.SetColumn(image, 0);

            var nameLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));

            var startSpan = new Span();
            // The "dd MMMM" format is passed as the converter parameter, not applied by the
            // binding itself.
            startSpan.SetBinding(Span.TextProperty, new Binding("StartDateTime", converter: dateConverter, converterParameter: "dd MMMM"));

            // Putting the three spans in one label shows the start date, " - " and the end date on
            // a single line.
            var separatorSpan = new Span { Text = " - " };

            var endSpan = new Span();
            endSpan.SetBinding(Span.TextProperty, new Binding("EndDateTime", converter: dateConverter, converterParameter: "dd MMMM"));

            var formattedDates = new FormattedString();
            formattedDates.Spans.Add(startSpan);
            formattedDates.Spans.Add(separatorSpan);
            formattedDates.Spans.Add(endSpan);

            var datesLabel = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)),
                FormattedText = formattedDates
            };

            var textStack = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(textStack, 1);
            textStack.Children.Add(nameLabel);
            textStack.Children.Add(datesLabel);

            var contentGrid = new Grid
            {
                Margin = (Thickness)resources["ContentPadding"]
            };
            contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(72) });
            // This column has no width set, so it fills the space the image column leaves.
            contentGrid.ColumnDefinitions.Add(new ColumnDefinition());
            // The single Auto row sizes to the taller of the image and the text stack.
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contentGrid.Children.Add(image);
            contentGrid.Children.Add(textStack);

            var card = new Frame
            {
                Style = (Style)resources["Card"],
                Content = contentGrid
            };

            // The children inherit the root's BindingContext, so every binding path resolves
            // against the item.
            var root = new Grid();
            root.Children.Add(card);
            return root;
        }
    }
}
