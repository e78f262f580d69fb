/*
 * Host-side item surface wrapped by SimpleMenuItem: display strings, icon loading and, through
 * IBaseMenu, child items.
 */
namespace TouchXperience.Extensions
{
    public interface ISimpleMenuItem : IBaseMenu
    {
        string Title { get; set; }
        string Text { get; set; }
        string Details { get; set; }
        string IconName { get; set; }
        void LoadIcon();
        bool LoadCustomIcon();
    }
}
