using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Resource = Me.Resource;

namespace GalreFen.DorvaVo
{
    /// <summary>
    /// Drawing helper methods
    /// </summary>
    public class FancyListViewDrawingHelpers
    {
        private static Image  sortArrowDown = Resource.Image("sort_arrow_down.png");
        private static Image sortArrowUp = Resource.Image("sort_arrow_up.png");

        
        /// <summary>
        /// Draw the column header
        /// </summary>
        /// <param name="pLabel">Label text</param>
        /// <param name="Bounds">Bounds</param>
        /// <param name="g">Graphics object</param>
        /// <param name="fSelected">True if the column is selected (it's the current sort column)</param>
        /// <param name="sortOrder">Ascending, Descending or None.  Pass an arrow image to the graphics routine to draw a sort icon to the right of the label.</param>
        public static void DrawHeader(string pLabel, Rectangle Bounds, Graphics g, bool fSelected, SortOrder sortOrder)
        {
            if (g == null)
            {
                throw (new ArgumentNullException());
            }

            Color Bckgrnd, FntClr;

            if (fSelected)
            {
                Bckgrnd = SelectedItemBackground;
                FntClr = SelectedItemFontColor;
            }
            else
            {
                Bckgrnd = UnSelectedItemBackground;
                FntClr = UnSelectedItemFontColor;
            }

            using (Pen LftLnClr = new Pen(Color.FromArgb(Resource.Hex("FANCYLISTVIEW_LeftLineColor"))))
            using (SolidBrush TxtClr = new SolidBrush(FntClr))
            using (SolidBrush BckgrndClr = new SolidBrush(Bckgrnd))
            using (Pen BndrClr = new Pen(Color.FromArgb(Resource.Hex("FANCYLISTVIEW_SelectedBorder"))))
            {
                if (fSelected)
                {

                    using (LinearGradientBrush lgb = new LinearGradientBrush(
                        Bounds, 
                        Color.FromArgb(Resource.Hex("FANCYLISTVIEW_TopGradientColor")), 
                        Color.FromArgb(Resource.Hex("FANCYLISTVIEW_BottomGradientColor")), 
                        90.0f, 
                        false))
                    using (Pen BckgrndLnClr = new Pen(Bckgrnd))
                    {
                        g.FillRectangle(lgb, Bounds);
                        g.DrawLine(BckgrndLnClr, Bounds.X, Bounds.Y + Bounds.Height - 2, Bounds.X + Bounds.Width - 1, Bounds.Y + Bounds.Height - 2);
                        g.DrawLine(BndrClr, Bounds.X, Bounds.Y + Bounds.Height - 1, Bounds.X + Bounds.Width - 1, Bounds.Y + Bounds.Height - 1);
                    }
                }
                else
                {                 
                    g.FillRectangle(BckgrndClr, Bounds);
                    g.DrawLine(LftLnClr, Bounds.X, Bounds.Y + Bounds.Height-1, Bounds.X + Bounds.Width-1, Bounds.Y + Bounds.Height -1);
                }
                g.DrawLine(LftLnClr, Bounds.X + Bounds.Width - 1, Bounds.Y, Bounds.X + Bounds.Width - 1, Bounds.Y + Bounds.Height - 0);

                SizeF TxtSz = g.MeasureString(pLabel, ItemTextFont);
                int TxtPad = Resource.Int("ListView_HeaderLeftTextPad");
                int YPad = Math.Max(0, (Bounds.Height - (int)TxtSz.Height) / 2);
                int nItemPad = 0;
                if (fSelected)
                {
                    nItemPad = 7;   // for the up/down arrow
                }
                RectangleF TxtBounds = new RectangleF(
                    Bounds.X + TxtPad,
                    Bounds.Y + YPad,
                    Bounds.Width - TxtPad - 3 * nItemPad,  // account for up down arrow and the right blue edge
                    Bounds.Height - 2 * YPad);

                StringFormat stringFormat = new StringFormat();
                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                // 32972. Move the text down slightly for this very specific scenario
                if (CommonSettings.AltDrawingModeCHTEnabled)
                {
                    TxtBounds = new RectangleF(TxtBounds.X, TxtBounds.Y + 2, TxtBounds.Width, TxtBounds.Height);                    
                }

                g.DrawString(pLabel, ItemTextFont, TxtClr, TxtBounds, stringFormat);
                stringFormat.Dispose();

                if (fSelected )
                {   
                    if (sortOrder == SortOrder.Ascending)
                    {
                        g.DrawImage(sortArrowUp, new Point((int)(TxtBounds.X + Math.Min(TxtSz.Width, TxtBounds.Width)) + nItemPad,  (Bounds.Height - sortArrowUp.Height)/2));  // really only the height should matter, not the width
                    }
                    else if (sortOrder == SortOrder.Descending)
                    {
                        g.DrawImage(sortArrowDown, new Point((int)(TxtBounds.X + Math.Min(TxtSz.Width,TxtBounds.Width)) + nItemPad, (Bounds.Height - sortArrowDown.Height) / 2));  // really only the height should matter, not the width
                    }                   
                }                            
            }
        }

        /// <summary>
        /// Header font
        /// </summary>
        public static Font ItemTextFont
        {
            get
            {
                return CommonSettings.WizardDialogDescriptionFont();
            }
        }

        /// <summary>
        /// Selected item header background color
        /// </summary>
        public static Color SelectedItemBackground
        {
            get
            {
                return Color.FromArgb(Resource.Hex("FANCYLISTVIEW_SelectedHeaderColor"));
            }
        }

        /// <summary>
        /// Selected item header font color
        /// </summary>
        public static Color SelectedItemFontColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("FANCYLISTVIEW_SelectedColumnTitleTextColor"));
            }
        }

        /// <summary>
        /// Unselected item header background color
        /// </summary>

        public static Color UnSelectedItemBackground
        {
            get
            {
                return Color.FromArgb(Resource.Hex("FANCYLISTVIEW_UnSelectedHeaderColor"));
            }
        }

        /// <summary>
        /// Unselected item header font color
        /// </summary>
        public static Color UnSelectedItemFontColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("FANCYLISTVIEW_TextColor"));
            }
        }
    }
}
