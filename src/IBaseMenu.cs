/*
 * Single operation for adding a menu item to a host menu.
 */
namespace TouchXperience.Extensions
{
    public interface IBaseMenu
    {
        void AddItem(BaseMenuItem menuItem);
    }
}
