// Stand-in for the Bunifu UI library's BunifuCards: a panel with the card's
// accent colour drawn as a strip along its top edge.
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.Framework.UI
{
    public class BunifuCards : Panel
    {
        /// <summary>
        /// Ignored in this stub, unlike Bunifu, which rounds the corners.
        /// </summary>
        public int BorderRadius { get; set; }

        public int ShadowDepth { get; set; }

        public bool LeftSahddow { get; set; }

        public bool RightSahddow { get; set; }

        public bool BottomSahddow { get; set; }

        public Color color { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(brush, 0, 0, Width, 5);
            }
            base.OnPaint(e);
        }
    }
}
