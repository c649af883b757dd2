// Stand-in for the Bunifu UI library's BunifuCustomLabel: a plain Label.
using System.Windows.Forms;

namespace Bunifu.Framework.UI
{
    public class BunifuCustomLabel : Label
    {
    }
}
