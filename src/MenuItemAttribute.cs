/*
 * Class-level attribute naming a menu item, with an icon name and an optional resource name;
 * ToString yields the name.
 */
using System;

namespace TouchXperience.Extensions
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MenuItemAttribute : Attribute
    {
        /// <summary>
        /// Without an icon name the item uses "System", and the resource name stays null.
        /// </summary>
        public MenuItemAttribute(string name) : this(name, "System", null)
        { }

        public MenuItemAttribute(string name, string iconName): this(name, iconName, null)
        { }

        /// <summary>
        /// The values are set only here, and the private setters keep outside code from changing
        /// them afterwards.
        /// </summary>
        public MenuItemAttribute(string name, string iconName, string resourceName)
        {
            this.Name = name;
            this.IconName = iconName;
            this.ResourceName = resourceName;
        }

        public string Name { get; private set; }
        public string IconName { get; private set; }
        public string ResourceName { get; private set; }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
