/*
 * Checks that CommonSettings serves its texts, colors, fonts and images from resources, pads
 * measured strings, formats the wizard step caption and falls back to 48-pixel server hardware
 * art.
 */
using System;
using System.Drawing;
using GalreFen.DorvaVo;
using Xunit;

public class CommonSettingsTests
{
    [Fact]
    public void PropertiesReadTheirResources()
    {
        Assert.Equal("OK", CommonSettings.QMessageBoxOk);
        Assert.Equal("Ignore", CommonSettings.QMessageBoxIgnore);
        Assert.Equal('*', CommonSettings.PasswordChar);
        Assert.Equal(Color.FromArgb(unchecked((int)0xFF00A000)), CommonSettings.HealthyColor);
        Assert.False(CommonSettings.AltDrawingModeCHTEnabled);
        Font title = CommonSettings.WizardTitleFont;
        Assert.Equal("DejaVu Sans", title.Name);
        Assert.Equal(12f, title.Size);
        Assert.Equal(FontStyle.Bold, title.Style);
        Assert.Equal(FontStyle.Regular, CommonSettings.WizardFieldLabelFont.Style);
        Assert.Equal(32, CommonSettings.WizardPageStateIconWidth);
        Assert.Equal(new Size(16, 16), CommonSettings.HomeServerIcon16x16.Size);
        Assert.Equal(new Size(32, 32), CommonSettings.ErrorImage32x32.Size);
    }

    [Fact]
    public void MaxStringHeightPadsTheMeasuredText()
    {
        using (Bitmap bitmap = new Bitmap(10, 10))
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            Font font = CommonSettings.WizardFieldLabelFont;
            SizeF measured = g.MeasureString("Disk 2 is failing", font, 200);
            // MaxStringHeight must add 5 pixels to each dimension that Graphics.MeasureString
            // gives at the same 200-pixel width; a 60 by 14 measure would come back as 65 by 19.
            SizeF padded = CommonSettings.MaxStringHeight(g, "Disk 2 is failing", font, 200, 100);
            Assert.Equal(measured.Width + 5, padded.Width);
            Assert.Equal(measured.Height + 5, padded.Height);
        }
        // A null Graphics must raise ArgumentNullException.
        Assert.Throws<ArgumentNullException>(() => CommonSettings.MaxStringHeight(null, "x", SystemFonts.DefaultFont, 10, 10));
    }

    [Fact]
    public void WizardDialogStepXofYFillsTheStepNumber()
    {
        Assert.Equal("Step 2 of 5", CommonSettings.WizardDialogStepXofY(2, 5));
    }

    [Fact]
    public void ServerHardwareArtFallsBackWithoutOemFiles()
    {
        Assert.Equal(new Size(48, 48), CommonSettings.ServerHardwareIcon.Size);
        Assert.Equal(new Size(48, 48), CommonSettings.ServerHardwareImage.Size);
        // Assert.Same shows that repeated reads return one cached image instance, not a fresh one
        // each time.
        Assert.Same(CommonSettings.ServerHardwareImage, CommonSettings.ServerHardwareImage);
    }
}
