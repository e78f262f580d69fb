/*
 * Defines a sample menu with a header, a click counter, a wireless switch, a separator and a note
 * line, then plays the host in Main. Main finds the attributed classes in this assembly with
 * Shell.Find and opens the menu on a HostMenu. It prints each item beside the host item at the
 * same position, clicks the counter twice and flips the switch on the host side. Counter and
 * Toggle keep a reference to their SampleMenu because settings are read and saved through the
 * menu. Those settings live in the HostMenu, so reopening the menu on the same HostMenu shows the
 * saved values.
 */
using System;
using System.Drawing;
using System.Linq;
using Host;
using TouchXperience.Extensions;

namespace Sample
{
    [Menu("Sample")]
    public class SampleMenu : BaseMenu
    {
        public override string Title
        {
            get { return "Sample menu"; }
        }

        public override void Update()
        {
            // Text and Color are set after Add, once the header has been joined to its host item,
            // which is where the tests show a header's text and colour are kept.
            var header = new HeaderMenuItem();
            Items.Add(header);
            header.Text = "Settings";
            header.Color = Color.SteelBlue;

            // Passing the menu gives the item access to LoadSetting and SaveSetting.
            Items.Add(new Counter(this));
            Items.Add(new Toggle(this));
            Items.Add(new SeparatorMenuItem());
            // Nothing here ever saves "note", so this line always shows the default text.
            Items.Add(new TextMenuItem(LoadSetting("note", "No note saved")));
        }

        [MenuItem("Counter")]
        public class Counter : SimpleMenuItem
        {
            private SampleMenu menu;

            public Counter(SampleMenu menu)
            {
                this.menu = menu;
            }

            public override string Name
            {
                get { return "Counter"; }
            }

            public override void Update()
            {
                Title = "Clicks";
                // Until the first click the setting is missing and the default 0 applies, giving
                // "Clicked 0 times".
                Text = "Clicked " + this.menu.LoadSetting("clicks", 0) + " times";
                IconName = "Counter";
                LoadIcon();
            }

            public override void OnClick()
            {
                // Reads, adds one and writes back: 0 becomes 1, then 2 on the next click. Update
                // then rebuilds Text, so the shown count follows the saved value.
                this.menu.SaveSetting("clicks", this.menu.LoadSetting("clicks", 0) + 1);
                Update();
            }
        }

        public class Toggle : SwitchMenuItem
        {
            private SampleMenu menu;

            public Toggle(SampleMenu menu)
            {
                this.menu = menu;
            }

            public override string Name
            {
                get { return "Toggle"; }
            }

            public override void Update()
            {
                Title = "Wireless";
                Checked = this.menu.LoadSetting("wireless", false);
                IconName = "wireless.ico";
                // Falls back to the named icon when no custom icon can be loaded from IconName.
                if (!LoadCustomIcon())
                    LoadIcon();
            }

            /// <summary>
            /// Clicking does nothing here, because the switch saves its state in OnStateChanged
            /// instead.
            /// </summary>
            public override void OnClick()
            { }

            public override void OnStateChanged()
            {
                // Checked reads the host item's state, as the tests show, so the value saved is
                // the one the host side last set.
                this.menu.SaveSetting("wireless", Checked);
            }
        }
    }

    [Widget("Clock")]
    public class ClockWidget
    { }

    [Background("Sunset", "sunset-preview.png")]
    public class SunsetBackground
    { }

    /// <summary>
    /// Plays the host's part through the stand-in host shell in stubs/Host.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Gives one pair per extension attribute: here SampleMenu, Counter, ClockWidget and
            // SunsetBackground. Toggle carries no attribute and is not listed.
            var found = Shell.Find(typeof(Program).Assembly);
            Console.WriteLine("Extensions found:");
            foreach (var (type, attribute) in found)
            {
                // Find returns only these four attribute kinds, so the fallback arm can cast to
                // BackgroundAttribute.
                string icon = attribute switch
                {
                    MenuAttribute menuAttribute => "icon " + menuAttribute.IconName,
                    MenuItemAttribute itemAttribute => "icon " + itemAttribute.IconName,
                    WidgetAttribute widgetAttribute => "icon " + widgetAttribute.IconName,
                    _ => "preview " + ((BackgroundAttribute)attribute).Preview,
                };
                Console.WriteLine($"  {attribute.GetType().Name} {attribute} ({icon}) on {type.Name}");
            }

            var hostMenu = new HostMenu();
            // SampleMenu is the only class here with a MenuAttribute.
            Type menuType = found.First(f => f.Attribute is MenuAttribute).Type;
            // Open clears the host items and builds a fresh menu whose Update fills Items.
            BaseMenu menu = Shell.Open(menuType, hostMenu);
            Print(menu, hostMenu);

            // Counter is added before Toggle, so First picks the counter.
            var counter = menu.Items.OfType<SimpleMenuItem>().First();
            counter.OnClick();
            counter.OnClick();
            Console.WriteLine("After two clicks: " + counter.Text);

            var toggle = menu.Items.OfType<SwitchMenuItem>().First();
            var hostToggle = hostMenu.Items.OfType<HostSwitchItem>().First();
            // Flips the state on the host side and then calls OnStateChanged directly, so the
            // toggle reads the new Checked and saves it under "wireless".
            hostToggle.Checked = !hostToggle.Checked;
            toggle.OnStateChanged();
            // Reads the setting straight from the HostMenu, which is where the menu's SaveSetting
            // stores it.
            Console.WriteLine("Toggle saved: " + hostMenu.LoadSetting("wireless", false));

            Console.WriteLine("Reopened:");
            // Open builds a new SampleMenu on the same HostMenu, so the saved two clicks and the
            // switch state show again. Open first clears the old host items, which keeps Print's
            // pairing aligned.
            Print(Shell.Open(menuType, hostMenu), hostMenu);
        }

        private static void Print(BaseMenu menu, HostMenu hostMenu)
        {
            Console.WriteLine("Menu " + menu.Title + ":");
            // Pairs each item with the host item at the same position. This works because each Add
            // appends exactly one host entry; a separator's entry is the separator itself.
            foreach (var (item, hostItem) in menu.Items.Zip(hostMenu.Items))
            {
                string shown = item switch
                {
                    SimpleMenuItem simple => $"{simple.Title}: {simple.Text}",
                    SwitchMenuItem toggle => $"{toggle.Title}: checked {toggle.Checked}",
                    HeaderMenuItem header => $"header {header.Text}, colour {header.Color.Name}",
                    TextMenuItem text => "text " + text.Text,
                    _ => "separator",
                };
                // HostSwitchItem derives from HostSimpleItem, so the switch also prints an icon,
                // while the header, text and separator print none.
                string icon = hostItem is HostSimpleItem simpleHost ? ", icon " + simpleHost.Icon : "";
                // The item's ToString is used inside the brackets; the tests show it gives the
                // Name for the counter and switch and null for the other items.
                Console.WriteLine($"  [{item}] {shown}{icon}");
            }
        }
    }
}
