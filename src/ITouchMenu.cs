/*
 * Host menu contract. Besides adding items, it loads and saves named settings of four types, and
 * each load takes a caller-supplied default value. BaseMenu forwards its protected setting helpers
 * here.
 */
namespace TouchXperience.Extensions
{
    public interface ITouchMenu : IBaseMenu
    {
        int LoadSetting(string name, int defaultValue);
        bool LoadSetting(string name, bool defaultValue);
        string LoadSetting(string name, string defaultValue);
        string[] LoadSetting(string name, string[] defaultValue);

        void SaveSetting(string name, int value);
        void SaveSetting(string name, bool value);
        void SaveSetting(string name, string value);
        void SaveSetting(string name, string[] value);
    }
}
