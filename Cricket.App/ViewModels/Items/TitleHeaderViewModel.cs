/*
 * Holds a title string for a header row, with no change notification.
 */
namespace Cricket.App.ViewModels.Items
{
    public class TitleHeaderViewModel
    {
        public TitleHeaderViewModel(string title)
        {
            Title = title;
        }

        public string Title { get; set; }
    }
}
