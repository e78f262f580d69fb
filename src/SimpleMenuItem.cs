/*
 * Abstract clickable item that wraps a host ISimpleMenuItem. Initialize stores the host, builds a
 * child collection that forwards additions to it, then calls Update so the subclass can fill in
 * its display. Title, Text, Details, IconName and the icon loaders all pass straight through to
 * the host, so none of them work before Initialize.
 */
namespace TouchXperience.Extensions
{
    public abstract class SimpleMenuItem : BaseMenuItem
    {
        private ISimpleMenuItem menuItem;
        private MenuItemCollection items;

        public abstract void OnClick();

        public SimpleMenuItem()
        { }

        public void Initialize(ISimpleMenuItem menuItem)
        {
            this.menuItem = menuItem;
            this.items = new MenuItemCollection(menuItem);

            // This runs last so that Update can already use the properties and Items.
            Update();
        }

        public string Title
        {
            get { return menuItem.Title; }
            set { menuItem.Title = value; }
        }

        public MenuItemCollection Items
        {
            get { return items; }
        }

        public string Text
        {
            get { return menuItem.Text; }
            set { menuItem.Text = value; }
        }

        public string Details
        {
            get { return menuItem.Details; }
            set { menuItem.Details = value; }
        }

        public string IconName
        {
            get { return menuItem.IconName; }
            set { menuItem.IconName = value; }
        }

        public void LoadIcon()
        {
            menuItem.LoadIcon();
        }

        public bool LoadCustomIcon()
        {
            return menuItem.LoadCustomIcon();
        }
    }
}
