/*
 * Class-level attribute that carries a display name, a preview string and an optional resource
 * name. The values are fixed at construction through private setters, and ToString yields the
 * name.
 */
using System;

namespace TouchXperience.Extensions
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BackgroundAttribute : Attribute
    {
        /// <summary>
        /// The two-argument form leaves ResourceName null.
        /// </summary>
        public BackgroundAttribute(string name, string preview) : this(name, preview, null)
        { }

        public BackgroundAttribute(string name, string preview, string resourceName)
        {
            this.Name = name;
            this.Preview = preview;
            this.ResourceName = resourceName;
        }

        public string Name { get; private set; }
        public string Preview { get; private set; }
        public string ResourceName { get; private set; }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
