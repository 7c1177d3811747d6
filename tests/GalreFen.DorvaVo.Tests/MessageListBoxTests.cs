/*
 * Checks that MessageListBox stacks its items top-down with a 2-pixel gap and sets or clears their
 * Parent on add, insert, remove and clear. It also checks that the box restacks when an item grows
 * for its action button or check box.
 */
using System.Drawing;
using GalreFen.DorvaVo;
using Xunit;

public class MessageListBoxTests
{
    private static MessageListBoxItem Item(string title)
    {
        MessageListBoxItem item = new MessageListBoxItem(Color.LightBlue);
        item.Title = title;
        item.Description.Text = "Description of " + title;
        return item;
    }

    /// <summary>
    /// The first item must sit at y 2, and each next one 2 pixels below the previous Bottom, with
    /// the box as Parent.
    /// </summary>
    private static void AssertStacked(MessageListBox box, params MessageListBoxItem[] items)
    {
        Assert.Equal(items.Length, box.Items.Count);
        int top = 2;
        for (int i = 0; i < items.Length; i++)
        {
            Assert.Same(items[i], box.Items[i]);
            Assert.Same(box, items[i].Parent);
            Assert.Equal(top, items[i].Top);
            top = items[i].Bottom + 2;
        }
    }

    [Fact]
    public void AddInsertRemoveAndClearStackTheItems()
    {
        UiThread.Run(delegate()
        {
            MessageListBox box = new MessageListBox();
            box.Size = new Size(400, 300);
            MessageListBoxItem a = Item("A"), b = Item("B"), c = Item("C");

            box.Items.Add(a);
            box.Items.Add(b);
            AssertStacked(box, a, b);
            box.Items.Insert(0, c);
            AssertStacked(box, c, a, b);
            box.Items.Remove(a);
            AssertStacked(box, c, b);
            Assert.Null(a.Parent);
            box.Items.Clear();
            AssertStacked(box);
            Assert.Empty(box.Controls);
        });
    }

    [Fact]
    public void ItemGrowsForItsActionButtonAndCheckBox()
    {
        UiThread.Run(delegate()
        {
            MessageListBox box = new MessageListBox();
            box.Size = new Size(400, 300);
            MessageListBoxItem a = Item("A"), b = Item("B");
            box.Items.Add(a);
            box.Items.Add(b);
            int height = a.Height;

            // Giving the action button text makes it visible and adds its full height to the item,
            // placing it right under the description.
            a.ActionButton.Text = "Repair";
            Assert.True(a.ActionButton.Visible);
            Assert.Equal(height + a.ActionButton.Height, a.Height);
            Assert.Equal(a.Description.Bottom, a.ActionButton.Top);
            AssertStacked(box, a, b);

            height = a.Height;
            a.CheckBox.Visible = true;
            // Showing the check box adds its height plus 2 minus 5; with a 17-pixel check box the
            // item grows by 14. The item below moves down to match.
            Assert.Equal(height + a.CheckBox.Height + 2 - 5, a.Height);
            Assert.Equal(a.ActionButton.Bottom, a.CheckBox.Top);
            AssertStacked(box, a, b);
        });
    }
}
