/*
 * Host-side surface for a text item, whose Text TextMenuItem reads and writes.
 */
namespace TouchXperience.Extensions
{
    public interface ITextMenuItem
    {
        string Text { get; set; }
    }
}
