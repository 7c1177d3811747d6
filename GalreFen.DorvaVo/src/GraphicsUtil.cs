using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

using FillMode = System.Drawing.Drawing2D.FillMode;

namespace GalreFen.DorvaVo
{
    /// <summary>
    /// Holds many generic user interface drawing methods
    /// that are shared commonly.
    /// Example:
    /// Custom window borders, bar chart style rectangles
    /// General rounded rectangle path method:
    /// which can then be drawn either using Pen or
    /// using Brush and so forth.
    /// </summary>
    public sealed class GraphicsUtil
    {
        /// <summary>
        /// Draws a custom single pixel border in the window's device context
        /// </summary>
        /// <param name="m"></param>
        /// <param name="color"></param>
        /// <param name="bounds"></param>
        public static void DrawCustomBorder(ref Message m, Color color, Rectangle bounds)
        {
            IntPtr hdc = (IntPtr)NativeMethods.GetWindowDC(m.HWnd);
            Graphics g = Graphics.FromHdc(hdc);

            Pen borderPen = new Pen(color);
            Pen borderPen2 = new Pen(SystemColors.Window);

            long Width = bounds.Width - 1;
            long Height = bounds.Height - 1;

            if ( 5 == m.Msg )  // WM_SIZE for Panel
            {
                Width = ((int)m.LParam) & 0x0000FFFF;  // LOWORD
                Height = (((int)m.LParam) & 0xFFFF0000) >> 16; // HIWORD
            }

            // This draws the outside edge of the border.
            g.DrawRectangle(borderPen, 0, 0, Width, Height);

            // This draws a clip rectangle around that edge so that it's not drawn over each time
            // the form paints its contents. Don't reduce the value of the clip (make the width greater)
            // or the contents of the form will draw over the edge, making it disappear.
            // For this same reason, never increase the clip's width and/or height values.
            g.DrawRectangle(borderPen2, 1, 1, Width-2, Height-2);

            borderPen.Dispose();
            borderPen2.Dispose();

            g.Dispose();

            NativeMethods.ReleaseDC(m.HWnd, hdc);

			m.Result = IntPtr.Zero;
        }

        /// <summary>
        /// Draws bar chart style rectangle
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="clientRect">Where to draw</param>
        /// <param name="fillPercentage">Percentage to fill</param>
        /// <param name="borderColor">Border color</param>
        /// <param name="color1">Top of gradient fill</param>
        /// <param name="color2">Bottom of gradient fill</param>
        public static void DrawFilledBar(Graphics g, Rectangle clientRect, int fillPercentage, Color borderColor, Color color1, Color color2)
        {
            // draw the outer rectangle
            Rectangle r = new Rectangle(clientRect.X, clientRect.Y, clientRect.Width - 1, clientRect.Height - 1);

            int pct = (fillPercentage > 100 ? 100 : fillPercentage);
            int fillWidthInPixels = r.Width * pct / 100;

            Pen borderPen = new Pen(borderColor);
            g.DrawRectangle(borderPen, r);
            borderPen.Dispose();

            Rectangle fillRect = new Rectangle(r.X + 2, r.Y + 2, fillWidthInPixels - 3, r.Height - 3);
            if (fillRect.Width <= 0 || fillRect.Height <= 0)
            {
                return;
            }
            if (color1 == color2)
            {
                using (Brush fillBrush = new SolidBrush(color1))
                    g.FillRectangle(fillBrush, fillRect);
            }
            else
            {
                using (Brush fillBrush = new LinearGradientBrush(fillRect, color2, color1, LinearGradientMode.Vertical))
                    g.FillRectangle(fillBrush, fillRect);
            }
        }

        /// <summary>
        /// Draws rounded bar chart style rectangle
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="rect">Where to draw</param>
        /// <param name="fillPercentage">Percentage to fill</param>
        /// <param name="borderColor">Border color</param>
        /// <param name="color1">Top of gradient fill</param>
        /// <param name="color2">Bottom of gradient fill</param>
        public static void DrawFilledRoundedBar(Graphics g, Rectangle rect, int fillPercentage, Color borderColor, Color color1, Color color2)
        {
            // draw the outer rounded rectangle
            int pct = (fillPercentage > 100 ? 100 : fillPercentage);
            Pen borderPen = new Pen(borderColor);
            DrawRoundRect(g, borderPen, null, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1, rect.Height / 3 - 1);
            if (pct > 0)
            {
                int fillWidthInPixels = rect.Width * pct / 100 - 1;
                if (fillWidthInPixels > 0)
                {
                    Rectangle r = new Rectangle(rect.X, rect.Y, fillWidthInPixels, rect.Height - 1);
                    int radius = r.Height / 3 - 1;
                    LinearGradientBrush fillBrush = new LinearGradientBrush(r, color2, color1, LinearGradientMode.Vertical);
                    if (fillWidthInPixels < radius)
                    {
                        DrawLeftCap(g, borderPen, fillBrush, r.Left + 1, r.Top + 1, r.Width - 2, r.Height - 2, radius);
                    }
                    else
                    {
                        DrawRoundRect(g, borderPen, fillBrush, r.Left + 1, r.Top + 1, r.Width - 2, r.Height - 2, radius);
                    }
                    fillBrush.Dispose();
                }
            }
            borderPen.Dispose();
        }

        /// <summary>
        /// used in rounded bar to allow for cases where there is not a complete left round
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="p">Pen</param>
        /// <param name="fillBrush">Brush</param>
        /// <param name="X">X</param>
        /// <param name="Y">Y</param>
        /// <param name="width">Width(in pixels)</param>
        /// <param name="height">Height(in pixels)</param>
        /// <param name="radius">Radius(in pixels)</param>
        public static void DrawLeftCap(Graphics g, Pen p, Brush fillBrush, float X, float Y, float width, float height, float radius)
        {
            // if the pen is null then the outline won't show up
            if (g != null)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                GraphicsPath gp = new GraphicsPath();

                float straight = height - radius * 2;
                // bottom left arc
                gp.AddArc(X, Y + straight, radius * 2, radius * 2, 90, 90);

                // if left edge is long enough, draw line
                if (straight >= radius)
                {
                    gp.AddLine(X, Y + straight, X, Y + radius);
                }

                // top left arc
                gp.AddArc(X, Y, radius * 2, radius * 2, 180, 90);

                // line from right side of left arc
                gp.AddLine(X + radius, Y, X + radius, Y + height);

                gp.CloseFigure();

                g.DrawPath(p, gp);

                if (fillBrush != null)
                {
                    g.FillPath(fillBrush, gp);
                }

                gp.Dispose();

                return;
            }
        }
        /// <summary>
        /// Draws round rect
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="p">Pen</param>
        /// <param name="fillBrush">Brush</param>
        /// <param name="X">X</param>
        /// <param name="Y">Y</param>
        /// <param name="width">Width(in pixels)</param>
        /// <param name="height">Height(in pixels)</param>
        /// <param name="radius">Radius(in pixels)</param>
        public static void DrawRoundRect(Graphics g, Pen p, Brush fillBrush, float X, float Y, float width, float height, float radius)
        {
            // if the pen is null then the outline won't show up
            if (g != null && width >= radius && height >= radius)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                GraphicsPath gp = new GraphicsPath();

                float straightWidth = width - radius * 2;
                float straightHeight = height - radius * 2;

                // if top is long enough, draw line
                if (straightWidth >= radius)
                {
                    gp.AddLine(X + radius, Y, X + straightWidth, Y);
                }

                // if there is no room for rounded corners we'll just make corners square as fudge
                if (straightWidth < 0)
                {
                    gp.AddLine(X + width, Y, X + width, Y + height);
                }
                else
                {
                    // top right arc
                    gp.AddArc(X + straightWidth, Y, radius * 2, radius * 2, 270, 90);

                    // if right is long enough, draw line
                    if (straightHeight >= radius)
                    {
                        gp.AddLine(X + width, Y + radius, X + width, Y + straightHeight);
                    }

                    // bottom right arc
                    gp.AddArc(
                        X + straightWidth,
                        Y + straightHeight,
                        radius * 2, radius * 2, 0, 90);
                }

                // if bottom is long enough, draw line
                if (straightWidth >= radius)
                {
                    // bottom line
                    gp.AddLine(X + straightWidth, Y + height, X + radius, Y + height);
                }

                // bottom left arc
                gp.AddArc(X, Y + straightHeight, radius * 2, radius * 2, 90, 90);

                // if left side is long enough, draw line
                if (straightHeight >= radius)
                {
                    gp.AddLine(X, Y + straightHeight, X, Y + radius);
                }

                // top left arc
                gp.AddArc(X, Y, radius * 2, radius * 2, 180, 90);

                gp.CloseFigure();

                g.DrawPath(p, gp);

                if (fillBrush != null)
                {
                    g.FillPath(fillBrush, gp);
                }

                gp.Dispose();
            }
        }
    }
}
