// Stand-in for the host shell: how it finds extensions, opens menus and joins items.
using System;
using System.Collections.Generic;
using System.Reflection;
using TouchXperience.Extensions;

namespace Host
{
    public static class Shell
    {
        /// <summary>
        /// The classes of the assembly that carry an extension attribute, each with that attribute.
        /// </summary>
        public static List<(Type Type, Attribute Attribute)> Find(Assembly assembly)
        {
            var found = new List<(Type Type, Attribute Attribute)>();
            foreach (Type type in assembly.GetTypes())
                foreach (Attribute attribute in type.GetCustomAttributes(false))
                    if (attribute is MenuAttribute || attribute is MenuItemAttribute
                        || attribute is WidgetAttribute || attribute is BackgroundAttribute)
                        found.Add((type, attribute));
            return found;
        }

        /// <summary>
        /// Shows the menu class afresh on the host menu, which drops the items it showed before.
        /// </summary>
        public static BaseMenu Open(Type menuType, HostMenu hostMenu)
        {
            hostMenu.Items.Clear();
            var menu = (BaseMenu)Activator.CreateInstance(menuType);
            menu.Initialize(hostMenu);
            menu.Update();
            return menu;
        }

        /// <summary>
        /// Gives the item its host side and returns that; a separator needs none and is returned
        /// itself.
        /// </summary>
        public static object Join(BaseMenuItem item)
        {
            if (item is SwitchMenuItem toggle)
            {
                var host = new HostSwitchItem();
                toggle.Initialize(host);
                return host;
            }
            if (item is SimpleMenuItem simple)
            {
                var host = new HostSimpleItem();
                simple.Initialize(host);
                return host;
            }
            if (item is HeaderMenuItem header)
            {
                var host = new HostHeaderItem();
                header.Initialize(host);
                return host;
            }
            if (item is TextMenuItem text)
            {
                var host = new HostTextItem { Text = text.Text };
                text.Initialize(host);
                return host;
            }
            if (item is SeparatorMenuItem)
                return item;

            throw new NotSupportedException("The host has no item for " + item.GetType().Name);
        }
    }
}
