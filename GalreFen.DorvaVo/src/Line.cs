using System.Drawing;
using System.Windows.Forms;

namespace GalreFen.DorvaVo
{
    /// <summary>
    /// A horizontal line control.  Can also be used as a vertical divider line on a panel if you set the parent panel colors correctly.
    /// </summary>
    public class Line : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Create a new line
        /// </summary>
        public Line()
        {
            Height = 1;
            BackColor = CommonSettings.StandardLineColor;
        }
        /// <summary>
        /// Create a line of a specific color
        /// </summary>
        /// <param name="color">Line color</param>
        public Line(Color color)
        {
            this.Height = 1;
            this.BackColor = color;
        }
        /// <summary>
        /// Set the bounds of the line.  Ignores the height (you're stuck with 1 pixel)
        /// </summary>
        /// <param name="x">X</param>
        /// <param name="y">Y</param>
        /// <param name="width">Width</param>
        public void SetBounds(int x, int y, int width)
        {
            base.SetBounds(x, y, width, 1);
        }
        /// <summary>
        /// The color of the line
        /// </summary>
        public Color Color
        {
            get { return BackColor; }
            set { BackColor = value;  }
        }
    }
}
