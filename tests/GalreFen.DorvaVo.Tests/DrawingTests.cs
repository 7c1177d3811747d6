/*
 * Renders the header, bar and rounded-shape helpers onto small white bitmaps and checks chosen
 * pixels. The pixels pin down what each helper draws, where borders and fills end, and that null
 * arguments are handled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalreFen.DorvaVo;
using Xunit;

public class DrawingTests
{
    /// <summary>
    /// Every bitmap starts white, so a white pixel afterwards means the helper left it unpainted.
    /// </summary>
    private static Bitmap Draw(int width, int height, Action<Graphics> draw)
    {
        Bitmap bitmap = new Bitmap(width, height);
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            g.Clear(Color.White);
            draw(g);
        }
        return bitmap;
    }

    [Fact]
    public void DrawHeaderFillsSelectedAndUnselectedColumns()
    {
        Rectangle bounds = new Rectangle(0, 0, 120, 24);
        Bitmap selected = Draw(120, 24, g => FancyListViewDrawingHelpers.DrawHeader("Disk", bounds, g, true, SortOrder.Ascending));
        // The unselected case first clears to black, so a white pixel at (100, 5) shows the header
        // paints its own background.
        Bitmap unselected = Draw(120, 24, g => { g.Clear(Color.Black); FancyListViewDrawingHelpers.DrawHeader("Disk", bounds, g, false, SortOrder.None); });

        // The selected header draws 0xFF7F9DB9 along its bottom row (y 23 of 24) and 0xFFD5D5D5 at
        // its right edge; unselected, the bottom row is 0xFFD5D5D5.
        Assert.Equal(Color.FromArgb(unchecked((int)0xFF7F9DB9)), selected.GetPixel(60, 23));
        Assert.Equal(Color.FromArgb(unchecked((int)0xFFD5D5D5)), selected.GetPixel(119, 5));
        Assert.Equal(Color.White.ToArgb(), unselected.GetPixel(100, 5).ToArgb());
        Assert.Equal(Color.FromArgb(unchecked((int)0xFFD5D5D5)), unselected.GetPixel(60, 23));
        Assert.Throws<ArgumentNullException>(() => FancyListViewDrawingHelpers.DrawHeader("Disk", bounds, null, true, SortOrder.None));
    }

    [Fact]
    public void FilledBarFillsItsPercentageAndNoMore()
    {
        // On a 100-pixel bar, 50 percent gives the black border at x 0, red fill at x 20 and white
        // at x 70. At 150 percent the fill is capped: it reaches x 95 while the border still holds
        // x 99. At 2 percent, x 2 stays white.
        Bitmap half = Draw(100, 20, g => GraphicsUtil.DrawFilledBar(g, new Rectangle(0, 0, 100, 20), 50, Color.Black, Color.Red, Color.Red));
        Bitmap over = Draw(100, 20, g => GraphicsUtil.DrawFilledBar(g, new Rectangle(0, 0, 100, 20), 150, Color.Black, Color.Red, Color.Red));
        Bitmap empty = Draw(100, 20, g => GraphicsUtil.DrawFilledBar(g, new Rectangle(0, 0, 100, 20), 2, Color.Black, Color.Red, Color.Red));

        Assert.Equal(Color.Black.ToArgb(), half.GetPixel(0, 10).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), half.GetPixel(20, 10).ToArgb());
        Assert.Equal(Color.White.ToArgb(), half.GetPixel(70, 10).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), over.GetPixel(95, 10).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), over.GetPixel(99, 10).ToArgb());
        Assert.Equal(Color.White.ToArgb(), empty.GetPixel(2, 10).ToArgb());
    }

    [Fact]
    public void RoundedBarFillsWithRoundRectOrLeftCap()
    {
        // Half fill is red at x 25 and white at x 75, with the black outline across the top at x
        // 50; a 7-percent fill still paints red at x 4 but not at x 20.
        Bitmap half = Draw(100, 30, g => GraphicsUtil.DrawFilledRoundedBar(g, new Rectangle(0, 0, 100, 30), 50, Color.Black, Color.Red, Color.Red));
        Bitmap sliver = Draw(100, 30, g => GraphicsUtil.DrawFilledRoundedBar(g, new Rectangle(0, 0, 100, 30), 7, Color.Black, Color.Red, Color.Red));

        Assert.Equal(Color.Red.ToArgb(), half.GetPixel(25, 15).ToArgb());
        Assert.Equal(Color.White.ToArgb(), half.GetPixel(75, 15).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), half.GetPixel(50, 0).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), sliver.GetPixel(4, 15).ToArgb());
        Assert.Equal(Color.White.ToArgb(), sliver.GetPixel(20, 15).ToArgb());
    }

    [Fact]
    public void RoundRectAndLeftCapOutlineAndFill()
    {
        // With radius 8, the rounded corner leaves (6, 6) white inside a rect that starts at (5,
        // 5). The left cap, 20 wide from x 5, is filled at x 10 but not at x 20, and a 4-wide rect
        // leaves x 7 unpainted.
        Bitmap rect = Draw(60, 40, g => GraphicsUtil.DrawRoundRect(g, new Pen(Color.Black), new SolidBrush(Color.Blue), 5, 5, 50, 30, 8));
        Bitmap cap = Draw(60, 40, g => GraphicsUtil.DrawLeftCap(g, new Pen(Color.Black), new SolidBrush(Color.Blue), 5, 5, 20, 30, 8));
        Bitmap small = Draw(60, 40, g => GraphicsUtil.DrawRoundRect(g, new Pen(Color.Black), new SolidBrush(Color.Blue), 5, 5, 4, 30, 8));

        Assert.Equal(Color.Blue.ToArgb(), rect.GetPixel(30, 20).ToArgb());
        Assert.Equal(Color.White.ToArgb(), rect.GetPixel(6, 6).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), cap.GetPixel(10, 20).ToArgb());
        Assert.Equal(Color.White.ToArgb(), cap.GetPixel(20, 20).ToArgb());
        Assert.Equal(Color.White.ToArgb(), small.GetPixel(7, 20).ToArgb());
        // Null graphics, pen and brush must return without throwing, for both shapes.
        GraphicsUtil.DrawRoundRect(null, null, null, 0, 0, 10, 10, 2);
        GraphicsUtil.DrawLeftCap(null, null, null, 0, 0, 10, 10, 2);
    }
}
