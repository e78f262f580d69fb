/*
 * ISimpleMenuItem's host surface plus a Checked state, wrapped by SwitchMenuItem, with child items
 * added through IBaseMenu.
 */
namespace TouchXperience.Extensions
{
    public interface ISwitchMenuItem : IBaseMenu
    {
        string Title { get; set; }
        string Text { get; set; }
        string Details { get; set; }
        string IconName { get; set; }
        bool Checked { get; set; }
        void LoadIcon();
        bool LoadCustomIcon();
    }
}
