/*
 * Drives QMessageBox.Show through its overloads and reads the dialog while it is up: its visible
 * buttons, focus, icon, title row, start position and clipboard text. Each dialog call goes inside
 * UiThread.WhileShown, whose second delegate gets the shown form. Each test ends the dialog by
 * pressing Enter or Escape or closing the form, and the DialogResult comes back as WhileShown's
 * return value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalreFen.DorvaVo;
using Xunit;

public class QMessageBoxTests
{
    /// <summary>
    /// Only visible wizard buttons count, sorted by Left to give their on-screen order.
    /// </summary>
    private static List<WizardControlButton> VisibleButtons(Form form)
    {
        return form.Controls.OfType<WizardControlButton>().Where(b => b.Visible).OrderBy(b => b.Left).ToList();
    }

    /// <summary>
    /// For each button set, the visible texts and their DialogResults must read alike in
    /// left-to-right order. Enter must answer with the default button, which also holds focus.
    /// </summary>
    [Theory]
    [InlineData(MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, "OK", "OK")]
    [InlineData(MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2, "OK Cancel", "OK Cancel")]
    [InlineData(MessageBoxButtons.AbortRetryIgnore, MessageBoxDefaultButton.Button3, "Abort Retry Ignore", "Abort Retry Ignore")]
    [InlineData(MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button2, "Yes No Cancel", "Yes No Cancel")]
    [InlineData(MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, "Yes No", "Yes No")]
    [InlineData(MessageBoxButtons.RetryCancel, MessageBoxDefaultButton.Button1, "Retry Cancel", "Retry Cancel")]
    public void EachButtonSetShowsItsButtonsAndEnterPressesTheDefault(MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, string texts, string results)
    {
        string shownTexts = null, shownResults = null, focused = null;
        DialogResult answer = DialogResult.None;
        UiThread.Run(delegate()
        {
            answer = UiThread.WhileShown(() => QMessageBox.Show("Disk 2 is failing.", "Caption", buttons, MessageBoxIcon.None, defaultButton), form =>
            {
                List<WizardControlButton> shown = VisibleButtons(form);
                shownTexts = string.Join(" ", shown.Select(b => b.Text));
                shownResults = string.Join(" ", shown.Select(b => b.DialogResult));
                focused = form.ActiveControl.Text;
                UiThread.Press(form, Keys.Enter);
            });
        });
        Assert.Equal(texts, shownTexts);
        Assert.Equal(results, shownResults);
        // MessageBoxDefaultButton values are 0, 256 and 512, so dividing by 256 gives the button
        // index, clamped to the last button. Button3 on "Abort Retry Ignore" gives index 2,
        // "Ignore", and DialogResult.Ignore prints the same text.
        string expected = texts.Split(' ')[Math.Min((int)defaultButton / 256, texts.Split(' ').Length - 1)];
        Assert.Equal(expected, focused);
        Assert.Equal(expected, answer.ToString());
    }

    /// <summary>
    /// Escape answers Cancel for each set that has a Cancel button.
    /// </summary>
    [Theory]
    [InlineData(MessageBoxButtons.OKCancel)]
    [InlineData(MessageBoxButtons.YesNoCancel)]
    [InlineData(MessageBoxButtons.RetryCancel)]
    public void EscapePressesTheCancelButton(MessageBoxButtons buttons)
    {
        DialogResult answer = DialogResult.None;
        UiThread.Run(delegate()
        {
            answer = UiThread.WhileShown(() => QMessageBox.Show("Text", "Caption", buttons, MessageBoxIcon.Question), form => UiThread.Press(form, Keys.Escape));
        });
        Assert.Equal(DialogResult.Cancel, answer);
    }

    /// <summary>
    /// Each icon loads its own 32-pixel image; the check reads the image name from logged output
    /// rather than from the form.
    /// </summary>
    [Theory]
    [InlineData(MessageBoxIcon.Exclamation, "WarningImage32x32.png")]
    [InlineData(MessageBoxIcon.Asterisk, "InformationImage32x32.png")]
    [InlineData(MessageBoxIcon.Hand, "ErrorImage32x32.png")]
    [InlineData(MessageBoxIcon.Question, "QuestionImage32x32.png")]
    [InlineData(MessageBoxIcon.None, "HomeServerImage32x32.png")]
    public void IconFollowsMessageBoxIcon(MessageBoxIcon icon, string image)
    {
        StringWriter loaded = new StringWriter();
        TextWriter console = Console.Out;
        UiThread.Run(delegate()
        {
            // Console.Out is redirected inside UiThread.Run, where the dialog runs, and restored
            // there; the assertion looks for the "name = value" shape that Session.LogString
            // writes.
            Console.SetOut(loaded);
            UiThread.WhileShown(() => QMessageBox.Show("Text", "Caption", MessageBoxButtons.OK, icon), form => form.Close());
            Console.SetOut(console);
        });
        Assert.Contains("= " + image, loaded.ToString());
    }

    /// <summary>
    /// A custom image applies to its own call only; the next plain Show goes back to a built-in
    /// image.
    /// </summary>
    [Fact]
    public void CustomImageIsShownForOneCallOnly()
    {
        Bitmap custom = new Bitmap(32, 32);
        Image first = null, second = null;
        UiThread.Run(delegate()
        {
            UiThread.WhileShown(() => QMessageBox.Show("Text", "Caption", MessageBoxButtons.OK, custom), form =>
            {
                first = form.Controls.OfType<WizardPageStatePictureBox>().Single().Image;
                form.Close();
            });
            UiThread.WhileShown(() => QMessageBox.Show("Text", "Caption"), form =>
            {
                second = form.Controls.OfType<WizardPageStatePictureBox>().Single().Image;
                form.Close();
            });
        });
        Assert.Same(custom, first);
        Assert.NotSame(custom, second);
    }

    /// <summary>
    /// With a title, the field label sits below the bold title; without one, the title is hidden
    /// and the field label takes the title's Top, an offset of 0.
    /// </summary>
    [Fact]
    public void EmptyTitleHidesTheTitleRow()
    {
        int withTitle = 0, withoutTitle = 0;
        bool titleShown = false, titleHidden = true;
        UiThread.Run(delegate()
        {
            UiThread.WhileShown(() => QMessageBox.Show("Title", "Text", "Caption"), form =>
            {
                WizardPageBoldLabel title = form.Controls.OfType<WizardPageBoldLabel>().Single();
                titleShown = title.Visible;
                withTitle = form.Controls.OfType<WizardPageFieldLabel>().Single().Top - title.Top;
                form.Close();
            });
            UiThread.WhileShown(() => QMessageBox.Show("Text", "Caption"), form =>
            {
                WizardPageBoldLabel title = form.Controls.OfType<WizardPageBoldLabel>().Single();
                titleHidden = !title.Visible;
                withoutTitle = form.Controls.OfType<WizardPageFieldLabel>().Single().Top - title.Top;
                form.Close();
            });
        });
        Assert.True(titleShown);
        Assert.True(withTitle > 0);
        Assert.True(titleHidden);
        Assert.Equal(0, withoutTitle);
    }

    [Fact]
    public void CtrlCCopiesTheMessageAndVisibleButtons()
    {
        string copied = null;
        UiThread.Run(delegate()
        {
            UiThread.WhileShown(() => QMessageBox.Show("Title", "Text", "Caption", MessageBoxButtons.YesNo, MessageBoxIcon.None), form =>
            {
                // OnKeyDown is protected, so reflection raises Ctrl+C on the form directly,
                // without sending a real key press.
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(form, new object[] { new KeyEventArgs(Keys.Control | Keys.C) });
                copied = Clipboard.GetText();
                form.Close();
            });
        });
        // The copied text has dashed rules around the caption, then the title and text, then each
        // visible button text padded with five spaces.
        string line = "---------------------------" + Environment.NewLine;
        string nl = Environment.NewLine;
        Assert.Equal(line + "Caption" + nl + line + "Title" + nl + "Text" + nl + line + "Yes     No     " + nl + line, copied);
    }

    /// <summary>
    /// Checks that start positions and default buttons pass through each overload. The
    /// FormStartPosition overloads keep the given value, the image overload falls back to
    /// CenterParent, and Button2 or Button3 puts focus on Cancel.
    /// </summary>
    [Fact]
    public void OverloadsWithStartPositionOrImageAndDefaultButtonPassThemOn()
    {
        Bitmap custom = new Bitmap(32, 32);
        FormStartPosition during = FormStartPosition.Manual, after = FormStartPosition.Manual, duringOther = FormStartPosition.Manual;
        string focused = null, focusedWithTitle = null;
        Image shown = null, shownWithTitle = null;
        DialogResult answer = DialogResult.None;
        UiThread.Run(delegate()
        {
            UiThread.WhileShown(() => QMessageBox.Show("Text", "Caption", MessageBoxButtons.OK, MessageBoxIcon.Hand, FormStartPosition.CenterScreen), form =>
            {
                during = form.StartPosition;
                form.Close();
            });
            // Enter on YesNo with Button2 as default answers No, so the default button survives
            // the overload that also takes a start position.
            answer = UiThread.WhileShown(() => QMessageBox.Show("Text", "Caption", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2, FormStartPosition.WindowsDefaultLocation), form =>
            {
                duringOther = form.StartPosition;
                UiThread.Press(form, Keys.Enter);
            });
            UiThread.WhileShown(() => QMessageBox.Show("Text", "Caption", MessageBoxButtons.OKCancel, custom, MessageBoxDefaultButton.Button2), form =>
            {
                after = form.StartPosition;
                focused = form.ActiveControl.Text;
                shown = form.Controls.OfType<WizardPageStatePictureBox>().Single().Image;
                form.Close();
            });
            // On YesNoCancel, Button3 is the third button, Cancel, so focus lands there; the same
            // custom image is shown with a title too.
            UiThread.WhileShown(() => QMessageBox.Show("Title", "Text", "Caption", MessageBoxButtons.YesNoCancel, custom, MessageBoxDefaultButton.Button3), form =>
            {
                focusedWithTitle = form.ActiveControl.Text;
                shownWithTitle = form.Controls.OfType<WizardPageStatePictureBox>().Single().Image;
                form.Close();
            });
        });
        Assert.Equal(FormStartPosition.CenterScreen, during);
        Assert.Equal(FormStartPosition.WindowsDefaultLocation, duringOther);
        Assert.Equal(DialogResult.No, answer);
        Assert.Equal(FormStartPosition.CenterParent, after);
        Assert.Equal("Cancel", focused);
        Assert.Same(custom, shown);
        Assert.Equal("Cancel", focusedWithTitle);
        Assert.Same(custom, shownWithTitle);
    }
}
