/*
 * Host-side header surface whose text and color HeaderMenuItem reads and writes.
 */
using System.Drawing;

namespace TouchXperience.Extensions
{
    public interface IHeaderMenuItem
    {
        string Text { get; set; }
        Color Color { get; set; }
    }
}
