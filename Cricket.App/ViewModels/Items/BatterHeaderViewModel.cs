/*
 * An empty marker type with no members or behaviour of its own.
 */
namespace Cricket.App.ViewModels.Items
{
    public class BatterHeaderViewModel
    {
    }
}
