/*
 * Describes a spacer item by its height alone; Six is one shared instance of height 6.
 */
namespace Cricket.App.ViewModels.Items
{
    public class BlankViewModel
    {
        public BlankViewModel(int height)
        {
            Height = height;
        }

        public int Height { get; set; }

        public static readonly BlankViewModel Six = new BlankViewModel(6);
    }
}
