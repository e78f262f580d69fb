/*
 * Plain text item that holds its constructor text until a host ITextMenuItem is attached, then
 * defers to the host.
 */
namespace TouchXperience.Extensions
{
    public class TextMenuItem : BaseMenuItem
    {
        /// <summary>
        /// Fallback text, used only while no host is attached.
        /// </summary>
        private string text;
        private ITextMenuItem menuItem;

        public TextMenuItem(string text)
        {
            this.text = text;
        }

        public void Initialize(ITextMenuItem menuItem)
        {
            this.menuItem = menuItem;
        }

        public string Text
        {
            get
            {
                if (menuItem != null)
                    return menuItem.Text;

                return text;
            }
            // Setting the text requires Initialize first, and it leaves the constructor text
            // unchanged.
            set { menuItem.Text = value; }
        }

        public override string Name
        {
            get { return null; }
        }

        public override void Update()
        {
        }
    }
}
