// Stand-in for the host shell: its side of each menu item, holding plain values.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using TouchXperience.Extensions;

namespace Host
{
    /// <summary>
    /// Joins each added item as the host does and keeps what the join gives back.
    /// </summary>
    public abstract class HostItemList : IBaseMenu
    {
        private List<object> items = new List<object>();

        public List<object> Items
        {
            get { return this.items; }
        }

        public void AddItem(BaseMenuItem menuItem)
        {
            this.items.Add(Shell.Join(menuItem));
        }
    }

    public class HostSimpleItem : HostItemList, ISimpleMenuItem
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string Details { get; set; }
        public string IconName { get; set; }

        /// <summary>
        /// The icon shown: an icon name, or the path of an icon file.
        /// </summary>
        public string Icon { get; private set; }

        public void LoadIcon()
        {
            this.Icon = this.IconName;
        }

        public bool LoadCustomIcon()
        {
            if (!File.Exists(this.IconName))
                return false;

            this.Icon = this.IconName;
            return true;
        }
    }

    public class HostSwitchItem : HostSimpleItem, ISwitchMenuItem
    {
        public bool Checked { get; set; }
    }

    public class HostHeaderItem : IHeaderMenuItem
    {
        public string Text { get; set; }
        public Color Color { get; set; }
    }

    public class HostTextItem : ITextMenuItem
    {
        public string Text { get; set; }
    }
}
