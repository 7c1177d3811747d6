using System.Drawing;
using System.Windows.Forms;


namespace GalreFen.DorvaVo
{
    /// <summary>
    /// A panel that draws its own single pixel border in a custom color.
    /// </summary>
    public class QPanel : System.Windows.Forms.Panel
    {
        private Color color;

        /// <summary>
        /// Create a bordered panel
        /// </summary>
        public QPanel()
        {
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.color = CommonSettings.FixedSingleBorderColor;
        }

        /// <summary>
        /// Create a QPanel with a specific color
        /// </summary>
        /// <param name="c">Color</param>
        public QPanel(Color c) 
        {
            this.color = c;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);  // must call the base class

            // for a panel, 133 is the non-client paint, 5 is the resize
            if (133 == m.Msg || 5 == m.Msg)
            {
                GraphicsUtil.DrawCustomBorder(ref m, this.color, this.Bounds);
            }

        }



    } // QPanel
}
