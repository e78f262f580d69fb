/*
 * Abstract toggle item over a host ISwitchMenuItem, set up the same way as SimpleMenuItem:
 * Initialize stores the host, builds a child collection that forwards to it, and calls Update. All
 * display properties, Checked and the icon loaders read and write the host directly. Apart from
 * the collection, this class keeps no state of its own, and subclasses supply the OnClick and
 * OnStateChanged handlers.
 */
namespace TouchXperience.Extensions
{
    public abstract class SwitchMenuItem : BaseMenuItem
    {
        private ISwitchMenuItem menuItem;
        private MenuItemCollection items;

        public abstract void OnClick();
        public abstract void OnStateChanged();

        public SwitchMenuItem()
        { }

        public void Initialize(ISwitchMenuItem menuItem)
        {
            this.menuItem = menuItem;
            this.items = new MenuItemCollection(menuItem);

            // This is called after both fields are set so that Update may touch the properties and
            // Items.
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

        public bool Checked
        {
            get { return menuItem.Checked; }
            set { menuItem.Checked = value; }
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
