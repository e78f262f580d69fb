/*
 * These xUnit tests open TestMenu on a HostMenu and check how items, settings and attributes reach
 * the Host classes. xUnit builds a new JobTests for each test, so every test starts with a freshly
 * opened menu of five items and a new settings store. Clicker and Toggle each add a separator to
 * their own Items, which tests that nested items join the item's host. Unknown has no host
 * counterpart and is used to check that a refused item is not kept. The last tests check Find's
 * results and each attribute's defaults.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using Host;
using TouchXperience.Extensions;
using Xunit;

namespace Tests
{
    [Menu("Test menu")]
    public class TestMenu : BaseMenu
    {
        public override string Title
        {
            get { return "Test"; }
        }

        public override void Update()
        {
            // No text or colour is set, so the header test is the first to write them.
            Items.Add(new HeaderMenuItem());
            Items.Add(new Clicker());
            Items.Add(new Toggle());
            Items.Add(new SeparatorMenuItem());
            // The text is given before the item is joined; Join copies it into the new
            // HostTextItem.
            Items.Add(new TextMenuItem("before"));
        }

        /// <summary>
        /// Saves one value of each supported type and reads it back, then reads the never-saved key
        /// "never" with each type. The expected result is 7, true, "s", {"a"}, followed by the
        /// defaults 5, true, "none", {"b"}.
        /// </summary>
        public object[] SaveAndLoad()
        {
            SaveSetting("int", 7);
            SaveSetting("bool", true);
            SaveSetting("string", "s");
            SaveSetting("array", new[] { "a" });
            return new object[] { LoadSetting("int", 0), LoadSetting("bool", false), LoadSetting("string", "none"),
                LoadSetting("array", new string[0]), LoadSetting("never", 5), LoadSetting("never", true),
                LoadSetting("never", "none"), LoadSetting("never", new[] { "b" }) };
        }
    }

    /// <summary>
    /// Only a name is given, so the tests expect the default IconName "System" and a null
    /// ResourceName.
    /// </summary>
    [MenuItem("Clicker item")]
    public class Clicker : SimpleMenuItem
    {
        public override string Name
        {
            get { return "Clicker"; }
        }

        public override void Update()
        {
            Title = Name;
            IconName = "Icon";
            LoadIcon();
            // Adds to the item's own list, which joins the separator into the host item's list.
            Items.Add(new SeparatorMenuItem());
        }

        public override void OnClick()
        { }
    }

    /// <summary>
    /// Carries no attribute, so Find does not return it, which keeps the count in the discovery
    /// test at four.
    /// </summary>
    public class Toggle : SwitchMenuItem
    {
        public override string Name
        {
            get { return "Toggle"; }
        }

        public override void Update()
        {
            Title = Name;
            Checked = true;
            IconName = "Icon";
            LoadIcon();
            Items.Add(new SeparatorMenuItem());
        }

        public override void OnClick()
        { }

        public override void OnStateChanged()
        { }
    }

    /// <summary>
    /// Derives straight from BaseMenuItem, so Shell.Join finds no host item for it and throws
    /// NotSupportedException.
    /// </summary>
    public class Unknown : BaseMenuItem
    {
        public override string Name
        {
            get { return "Unknown"; }
        }

        public override void Update()
        { }
    }

    [Widget("Test widget")]
    public class TestWidget
    { }

    [Background("Test background", "preview.png")]
    public class TestBackground
    { }

    public class JobTests
    {
        private HostMenu hostMenu = new HostMenu();
        private TestMenu menu;

        public JobTests()
        {
            // Open has already run Update, so every test sees the five items from TestMenu.Update.
            this.menu = (TestMenu)Shell.Open(typeof(TestMenu), this.hostMenu);
        }

        [Fact]
        public void MenuAddsEachItemToTheHostAndKeepsIt()
        {
            Assert.Equal(5, this.menu.Items.Count);
            // Host entries follow the order of the Adds. The separator has no host item, so its
            // entry is the separator itself.
            Assert.Equal(new[] { typeof(HostHeaderItem), typeof(HostSimpleItem), typeof(HostSwitchItem),
                typeof(SeparatorMenuItem), typeof(HostTextItem) }, this.hostMenu.Items.Select(i => i.GetType()));
        }

        [Fact]
        public void SettingsGoToTheHostAndDefaultWhenNeverSaved()
        {
            Assert.Equal(new object[] { 7, true, "s", new[] { "a" }, 5, true, "none", new[] { "b" } },
                this.menu.SaveAndLoad());
        }

        [Fact]
        public void ItemTheHostRefusesIsNotKept()
        {
            // The throw comes from the host join, and the test expects the item not to be left in
            // the local list.
            Assert.Throws<NotSupportedException>(() => this.menu.Items.Add(new Unknown()));
            Assert.Equal(5, this.menu.Items.Count);
        }

        [Fact]
        public void ClearAndRemoveChangeTheLocalListOnly()
        {
            BaseMenuItem first = this.menu.Items.First();
            Assert.True(this.menu.Items.Remove(first));
            Assert.Equal(new[] { false, true }, new[] { this.menu.Items.Contains(first), this.menu.Items.Contains(this.menu.Items.Last()) });
            Assert.Equal(4, this.menu.Items.Count);
            var copy = new BaseMenuItem[4];
            this.menu.Items.CopyTo(copy, 0);
            Assert.Equal(copy, this.menu.Items);

            this.menu.Items.Clear();
            Assert.Empty(this.menu.Items);
            // The host still holds all five entries, so Clear and Remove changed only the menu's
            // own list.
            Assert.Equal(5, this.hostMenu.Items.Count);
        }

        [Fact]
        public void ClickableItemPassesThroughToItsHostItem()
        {
            // HostSwitchItem is also a HostSimpleItem, so First is used here; it picks Clicker's
            // host item, which comes before Toggle's.
            this.AssertPassesThrough(this.menu.Items.OfType<Clicker>().Single(), this.hostMenu.Items.OfType<HostSimpleItem>().First());
        }

        [Fact]
        public void ToggleItemPassesThroughToItsHostItem()
        {
            var item = this.menu.Items.OfType<Toggle>().Single();
            var host = this.hostMenu.Items.OfType<HostSwitchItem>().Single();
            this.AssertPassesThrough(item, host);
            // Update set Checked to true on the item, and the test expects the host item to hold
            // that value.
            Assert.True(host.Checked);
            host.Checked = false;
            // The item reads Checked back from its host item, so a change on the host side shows
            // on the item.
            Assert.False(item.Checked);
        }

        /// <summary>
        /// The clickable and toggle items share no base with these members, so the item is dynamic.
        /// </summary>
        private void AssertPassesThrough(dynamic item, HostSimpleItem host)
        {
            Assert.Equal(new[] { item.Name, "Icon" }, new[] { host.Title, host.Icon });
            // The separator that Update added to the item was joined into the host item's own
            // list.
            Assert.IsType<SeparatorMenuItem>(host.Items.Single());
            Assert.Single((MenuItemCollection)item.Items);

            item.Text = "Text";
            item.Details = "Details";
            var expected = new[] { item.Name, "Text", "Details", "Icon" };
            Assert.Equal(expected, new[] { host.Title, host.Text, host.Details, host.IconName });
            Assert.Equal(expected, new string[] { item.Title, item.Text, item.Details, item.IconName });

            // "Icon" is not an existing file, so the host item's LoadCustomIcon reports false.
            Assert.False(item.LoadCustomIcon());
            // The test assembly's location is a file that exists, so the custom icon loads and
            // becomes the host item's Icon.
            item.IconName = typeof(JobTests).Assembly.Location;
            Assert.True(item.LoadCustomIcon());
            Assert.Equal(item.IconName, host.Icon);
        }

        [Fact]
        public void HeaderTextAndColorLiveOnTheHostItem()
        {
            var item = this.menu.Items.OfType<HeaderMenuItem>().Single();
            item.Text = "Header";
            item.Color = Color.Red;
            var host = this.hostMenu.Items.OfType<HostHeaderItem>().Single();
            Assert.Equal(("Header", Color.Red), (host.Text, host.Color));

            host.Text = "Changed";
            host.Color = Color.Blue;
            Assert.Equal(("Changed", Color.Blue), (item.Text, item.Color));
        }

        [Fact]
        public void TextItemShowsItsOwnTextUntilAttached()
        {
            Assert.Equal("before", new TextMenuItem("before").Text);

            var item = this.menu.Items.OfType<TextMenuItem>().Single();
            var host = this.hostMenu.Items.OfType<HostTextItem>().Single();
            host.Text = "host";
            // Once attached, the item reads its text from the host item rather than from its
            // constructor argument.
            Assert.Equal("host", item.Text);
            item.Text = "set";
            Assert.Equal("set", host.Text);
        }

        [Fact]
        public void HostFindsMarkedClassesWithTheirAttributes()
        {
            var found = Shell.Find(typeof(JobTests).Assembly).ToDictionary(f => f.Type, f => f.Attribute);
            // The four classes are TestMenu, Clicker, TestWidget and TestBackground; Toggle,
            // Unknown and JobTests carry no extension attribute.
            Assert.Equal(4, found.Count);

            var menuAttribute = (MenuAttribute)found[typeof(TestMenu)];
            var itemAttribute = (MenuItemAttribute)found[typeof(Clicker)];
            var widgetAttribute = (WidgetAttribute)found[typeof(TestWidget)];
            var backgroundAttribute = (BackgroundAttribute)found[typeof(TestBackground)];
            // When no icon is given, the expected defaults are "Folder", "System" and "Widget"; a
            // background's second argument becomes its Preview.
            Assert.Equal(new[] { "Folder", "System", "Widget", "preview.png" },
                new[] { menuAttribute.IconName, itemAttribute.IconName, widgetAttribute.IconName, backgroundAttribute.Preview });
            Assert.Equal(new[] { "Test menu", "Clicker item", "Test widget", "Test background" },
                new[] { menuAttribute.ToString(), itemAttribute.ToString(), widgetAttribute.ToString(), backgroundAttribute.ToString() });
            Assert.All(new[] { menuAttribute.ResourceName, itemAttribute.ResourceName, widgetAttribute.ResourceName,
                backgroundAttribute.ResourceName }, Assert.Null);
        }

        [Fact]
        public void ItemToStringGivesItsName()
        {
            // Clicker and Toggle give their Name, while the header, separator and text items give
            // null.
            Assert.Equal(new[] { null, "Clicker", "Toggle", null, null }, this.menu.Items.Select(i => i.ToString()));
        }
    }
}
