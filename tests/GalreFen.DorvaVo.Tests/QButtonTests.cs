/*
 * Paints buttons to bitmaps and checks pixels. The wizard button's size, margins, font and face
 * must come from resources, and a QButton must draw the images of its current state with its text
 * over them.
 */
using System.Drawing;
using System.Windows.Forms;
using GalreFen.DorvaVo;
using Xunit;

public class QButtonTests
{
    private static Bitmap Solid(int width, Color color)
    {
        Bitmap bitmap = new Bitmap(width, 23);
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            g.Clear(color);
        }
        return bitmap;
    }

    /// <summary>
    /// DrawToBitmap renders the control without showing it on screen.
    /// </summary>
    private static Bitmap Paint(Control control)
    {
        Bitmap bitmap = new Bitmap(control.Width, control.Height);
        control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
        return bitmap;
    }

    [Fact]
    public void WizardControlButtonIsBuiltFromTheResources()
    {
        UiThread.Run(delegate()
        {
            WizardControlButton button = new WizardControlButton("&Next >");
            Assert.Equal("&Next >", button.Text);
            Assert.Equal(23, button.Height);
            Assert.True(button.Width >= 75);
            Assert.Equal(8, button.Margins);
            Assert.Equal("DejaVu Sans", button.Font.Name);
            Assert.Equal(Color.Black.ToArgb(), button.ForeColor.ToArgb());
            Assert.Equal(Color.FromArgb(unchecked((int)0xFFE1E1E1)), Paint(button).GetPixel(1, 1));
        });
    }

    [Fact]
    public void PaintsTheImagesOfItsStateAndItsText()
    {
        UiThread.Run(delegate()
        {
            Bitmap rest = Solid(3, Color.Red), hover = Solid(3, Color.Blue), pressed = Solid(3, Color.Lime), disabled = Solid(3, Color.Gray), focused = Solid(3, Color.Yellow);
            // The first three images are the resting state: the red ones paint both ends and the
            // 1-pixel white one fills the middle. On an 80-wide button that gives red at x 1 and x
            // 78 and white at x 10. The hover, pressed and disabled groups follow, each checked at
            // x 10.
            QButtonImgSet images = new QButtonImgSet(rest, Solid(1, Color.White), rest, hover, hover, hover, pressed, pressed, pressed, disabled, disabled, disabled, focused, focused, focused);
            QButton button = new QButton("OK", images);
            button.Width = 80;

            Bitmap resting = Paint(button);
            Assert.Equal(Color.Red.ToArgb(), resting.GetPixel(1, 10).ToArgb());
            Assert.Equal(Color.White.ToArgb(), resting.GetPixel(10, 2).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), resting.GetPixel(78, 10).ToArgb());
            // Text counts as drawn if any pixel in x 20..59, y 4..18 differs from white.
            bool text = false;
            for (int x = 20; x < 60; x++)
            {
                for (int y = 4; y < 19; y++)
                {
                    text |= resting.GetPixel(x, y).ToArgb() != Color.White.ToArgb();
                }
            }
            Assert.True(text);

            button.IsHovered = true;
            Assert.Equal(Color.Blue.ToArgb(), Paint(button).GetPixel(10, 2).ToArgb());
            // Pressed wins over hovered, and disabled wins over both: each later state changes the
            // x 10 pixel while the earlier flag is still set.
            button.IsPressed = true;
            Assert.Equal(Color.Lime.ToArgb(), Paint(button).GetPixel(10, 2).ToArgb());
            button.Enabled = false;
            Assert.Equal(Color.Gray.ToArgb(), Paint(button).GetPixel(10, 2).ToArgb());
        });
    }

    [Fact]
    public void PaintsWithoutAnImageSet()
    {
        UiThread.Run(delegate()
        {
            // A null image set must paint without throwing.
            Paint(new QButton("OK", null));
        });
    }
}
