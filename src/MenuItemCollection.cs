/*
 * Item list that mirrors additions to a host. Add first hands the item to the IBaseMenu the
 * collection was built with, then records it locally. Every other member works only on the local
 * list, so removing or clearing changes only what this collection tracks, not what was already
 * passed to the host.
 */
using System;
using System.Collections.Generic;

namespace TouchXperience.Extensions
{
    public class MenuItemCollection : ICollection<BaseMenuItem>
    {
        private List<BaseMenuItem> items;
        private IBaseMenu baseMenu;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create one.
        /// </summary>
        internal MenuItemCollection(IBaseMenu baseMenu)
        {
            this.baseMenu = baseMenu;
            this.items = new List<BaseMenuItem>();
        }

        /// <summary>
        /// If the host call throws, the item is not recorded locally.
        /// </summary>
        public void Add(BaseMenuItem item)
        {
            baseMenu.AddItem(item);
            items.Add(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        public bool Contains(BaseMenuItem item)
        {
            return items.Contains(item);
        }

        public void CopyTo(BaseMenuItem[] array, int arrayIndex)
        {
            items.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(BaseMenuItem item)
        {
            return items.Remove(item);
        }

        public IEnumerator<BaseMenuItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
