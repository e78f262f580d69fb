// Stand-in for the host shell: its side of a menu, with settings kept in memory.
using System.Collections.Generic;
using TouchXperience.Extensions;

namespace Host
{
    public class HostMenu : HostItemList, ITouchMenu
    {
        private Dictionary<string, object> settings = new Dictionary<string, object>();

        public int LoadSetting(string name, int defaultValue) { return this.Load(name, defaultValue); }
        public bool LoadSetting(string name, bool defaultValue) { return this.Load(name, defaultValue); }
        public string LoadSetting(string name, string defaultValue) { return this.Load(name, defaultValue); }
        public string[] LoadSetting(string name, string[] defaultValue) { return this.Load(name, defaultValue); }

        public void SaveSetting(string name, int value) { this.settings[name] = value; }
        public void SaveSetting(string name, bool value) { this.settings[name] = value; }
        public void SaveSetting(string name, string value) { this.settings[name] = value; }
        public void SaveSetting(string name, string[] value) { this.settings[name] = value; }

        private T Load<T>(string name, T defaultValue)
        {
            object value;
            return this.settings.TryGetValue(name, out value) ? (T)value : defaultValue;
        }
    }
}
