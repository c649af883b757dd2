/*
 * One board cell: its on-screen label, and whether it holds a settled block.
 */
using System.Windows.Forms;

namespace Cengine
{
    public struct Tile
    {
        public Label label;
        public bool isEnvironment;
    }
}
