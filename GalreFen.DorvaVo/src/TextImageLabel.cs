using System;
using System.Windows.Forms;
using System.Drawing;

namespace GalreFen.DorvaVo
{
    /// <summary>
    /// A common expectation is for text-and-icon links to be wrapped in a label containing both the icon and the text.  The text and icon links would then 
    /// fire off the events.  In other words, the text and icon in these links does not really constitute a 'control', just instead a label with
    /// icon and text.  
    /// </summary>
    public class TextImageLabel : Button
    {
        /// <summary>
        /// Create a new label bordering a text and image link
        /// </summary>
        public TextImageLabel()
        {
            // For now we'll use the Button class with its FlatStyle set to FlatStyle.Flat (no border).
            // Alternatively we could make the default border dotted to denote HyperLink
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.BackColor = Color.Transparent;  // the flatstyle still has this cube that highlights blue when hovered
            this.TabStop = false;
            this.AutoSize = true;
            this.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        }

        /// <summary>
        /// Suppresses the default mouse down handling
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
        }

        /// <summary>
        /// Suppresses the default mouse enter handling
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
        }

        /// <summary>
        /// Hide the dotted line focus indicator around the control.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }


    }

}
