/*
 * Abstract base for a menu that talks to its host through the ITouchMenu handed to Initialize.
 * Initialize stores that host and builds an item collection bound to it, so items added through
 * Items also reach the host. The protected setting helpers forward each load and save call to the
 * same host. Initialize must run first: before that, Items returns null and the setting helpers
 * fail on a null host.
 */
using System;

namespace TouchXperience.Extensions
{
    public abstract class BaseMenu : IDisposable
    {
        private ITouchMenu touchMenu;
        private MenuItemCollection items;

        public BaseMenu()
        { }

        /// <summary>
        /// Calling this again replaces both the host and the collection, so items tracked by the
        /// previous collection are no longer listed.
        /// </summary>
        public void Initialize(ITouchMenu touchMenu)
        {
            this.touchMenu = touchMenu;
            this.items = new MenuItemCollection(touchMenu);
        }

        public virtual void Dispose() { }

        public MenuItemCollection Items
        {
            get { return items; }
        }

        public abstract string Title { get; }
        public abstract void Update();

        protected int LoadSetting(string name, int defaultValue)
        {
            return touchMenu.LoadSetting(name, defaultValue);
        }

        protected bool LoadSetting(string name, bool defaultValue)
        {
            return touchMenu.LoadSetting(name, defaultValue);
        }

        protected string LoadSetting(string name, string defaultValue)
        {
            return touchMenu.LoadSetting(name, defaultValue);
        }

        protected string[] LoadSetting(string name, string[] defaultValue)
        {
            return touchMenu.LoadSetting(name, defaultValue);
        }

        protected void SaveSetting(string name, int value)
        {
            touchMenu.SaveSetting(name, value);
        }

        protected void SaveSetting(string name, bool value)
        {
            touchMenu.SaveSetting(name, value);
        }

        protected void SaveSetting(string name, string value)
        {
            touchMenu.SaveSetting(name, value);
        }

        protected void SaveSetting(string name, string[] value)
        {
            touchMenu.SaveSetting(name, value);
        }
    }
}
