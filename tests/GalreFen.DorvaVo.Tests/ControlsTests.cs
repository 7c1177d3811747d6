/*
 * Checks that the custom controls take their size, colors, fonts and styles from the shared
 * settings. It also checks that a bold label's mnemonic focuses or clicks its access-key target,
 * and that the column sorter orders list items by one sub-item column.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GalreFen.DorvaVo;
using Xunit;

public class ControlsTests
{
    [Fact]
    public void ControlsTakeTheirLookFromTheResources()
    {
        UiThread.Run(delegate()
        {
            Line line = new Line();
            // SetBounds takes only x, y and width; the line's height comes out as 1 pixel, giving
            // the rectangle (5, 6, 200, 1).
            line.SetBounds(5, 6, 200);
            Assert.Equal(new Rectangle(5, 6, 200, 1), line.Bounds);
            Assert.Equal(Color.FromArgb(unchecked((int)0xFFC0C0C0)), line.Color);

            Assert.Equal(BorderStyle.FixedSingle, new QPanel().BorderStyle);

            TextImageLabel link = new TextImageLabel();
            Assert.Equal(TextImageRelation.TextBeforeImage, link.TextImageRelation);
            Assert.False(link.TabStop);

            // With UseMnemonic false, the ampersand in "&Disk" is drawn as text, not as an
            // access-key underline.
            WizardPageFieldLabel field = new WizardPageFieldLabel("&Disk");
            Assert.False(field.UseMnemonic);
            Assert.Equal("DejaVu Sans", field.Font.Name);

            WizardPageStatePictureBox picture = new WizardPageStatePictureBox();
            Assert.Equal(new Size(32, 32), picture.Size);
            Assert.NotNull(picture.Image);

            PropertyPageCheckBox check = new PropertyPageCheckBox("Enable");
            Assert.Equal(12, check.Left);
            Assert.Equal(FlatStyle.Flat, check.FlatStyle);
        });
    }

    [Fact]
    public void BoldLabelMnemonicGoesToItsAccessKeyTarget()
    {
        UiThread.Run(delegate()
        {
            using (Form form = new Form())
            {
                WizardPageBoldLabel label = new WizardPageBoldLabel("&Disk");
                TextBox box = new TextBox();
                Button button = new Button();
                int clicks = 0;
                button.Click += delegate { clicks++; };
                box.Top = 30;
                button.Top = 60;
                form.Controls.AddRange(new Control[] { label, box, button });
                // Show and DoEvents give the controls handles and make them visible, which
                // focusing the TextBox through the mnemonic needs.
                form.Show();
                Application.DoEvents();
                // ProcessMnemonic is protected, so it is reached by reflection; it returns true
                // for 'd', the letter after the ampersand, and false for 'x'.
                MethodInfo mnemonic = typeof(WizardPageBoldLabel).GetMethod("ProcessMnemonic", BindingFlags.NonPublic | BindingFlags.Instance);

                label.AccessKeyTarget = box;
                Assert.True((bool)mnemonic.Invoke(label, new object[] { 'd' }));
                Assert.Same(box, form.ActiveControl);

                label.AccessKeyTarget = button;
                // With a Button as target the mnemonic clicks it, so clicks goes to 1; the
                // non-matching 'x' leaves it at 1.
                Assert.True((bool)mnemonic.Invoke(label, new object[] { 'd' }));
                Assert.Equal(1, clicks);
                Assert.False((bool)mnemonic.Invoke(label, new object[] { 'x' }));
                Assert.Equal(1, clicks);
            }
        });
    }

    [Fact]
    public void ListViewColumnSorterOrdersByTheChosenColumn()
    {
        UiThread.Run(delegate()
        {
            ListView view = new ListView();
            view.CreateControl();
            view.Items.Add(new ListViewItem(new[] { "a", "beta" }));
            view.Items.Add(new ListViewItem(new[] { "b", "Alpha" }));
            view.Items.Add(new ListViewItem(new[] { "c", "gamma" }));
            // The sorter compares column 1. Since "Alpha" < "beta" < "gamma", the items sort as b
            // a c ascending and c a b descending, and with SortOrder.None Compare returns 0.
            ListViewColumnSorter sorter = new ListViewColumnSorter(1);
            view.ListViewItemSorter = sorter;

            sorter.Order = SortOrder.Ascending;
            view.Sort();
            Assert.Equal("b a c", Column0(view));
            sorter.Order = SortOrder.Descending;
            view.Sort();
            Assert.Equal("c a b", Column0(view));
            sorter.Order = SortOrder.None;
            Assert.Equal(0, sorter.Compare(view.Items[0], view.Items[2]));
        });
    }

    /// <summary>
    /// Joins the column-0 texts of the items in their current order, separated by spaces.
    /// </summary>
    private static string Column0(ListView view)
    {
        string text = string.Empty;
        foreach (ListViewItem item in view.Items)
        {
            text += (text.Length > 0 ? " " : string.Empty) + item.Text;
        }
        return text;
    }
}
