/*
 * Abstract menu item with a Name and an Update hook, plus two concrete items. The header reads and
 * writes its Text and Color straight through a host IHeaderMenuItem set by Initialize, and the
 * separator holds no state. Both report a null Name, so their ToString also returns null.
 */
using System;

namespace TouchXperience.Extensions
{
    public abstract class BaseMenuItem : IDisposable
    {
        public virtual void Dispose() { }

        public abstract string Name { get; }
        public abstract void Update();

        public override string ToString()
        {
            return Name;
        }
    }

    public class HeaderMenuItem : BaseMenuItem
    {
        private IHeaderMenuItem menuItem;

        public HeaderMenuItem()
        { }

        public void Initialize(IHeaderMenuItem menuItem)
        {
            this.menuItem = menuItem;
        }

        /// <summary>
        /// Initialize must come before any use, because until then menuItem is null.
        /// </summary>
        public string Text
        {
            get { return menuItem.Text; }
            set { menuItem.Text = value; }
        }

        public System.Drawing.Color Color
        {
            get { return menuItem.Color; }
            set { menuItem.Color = value; }
        }

        public override string Name
        {
            get { return null; }
        }

        public override void Update()
        { }
    }

    public class SeparatorMenuItem : BaseMenuItem
    {
        public override string Name
        {
            get { return null; }
        }

        public override void Update()
        { }
    }
}
