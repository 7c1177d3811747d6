using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalreFen.DorvaVo
{
    /// <summary>
    /// Displays a vertical list of text messages in a native list box style with a 1 pixel outer border.  
    /// Text in MessageListBoxItem is WordWrap enabled (the standard Label control does not support WordWrap).
    /// </summary>
    public class MessageListBox : QPanel
    {
        /// <summary>
        /// Outer margin (fixed single panel with margin = 2)
        /// Also in MessageListBoxItem
        /// </summary>
        private const int OUTER_MARGIN = 2;

        /// <summary>
        /// Flag that helps prevent recursive size changes
        /// </summary>
        private bool inSizeChange;

        /// <summary>
        /// MessageListBoxItem Collection
        /// </summary>
        public MessageListBoxItems Items;

        /// <summary>
        /// The invisible panel which moves down 
        /// every time an item is added to ensure its auto scrollbar appears after the first item
        /// </summary>
        private Panel bufferPanel;

        /// <summary>
        /// Client rectangle width when new size changed event was triggered
        /// </summary>
        private int currentWidth;

        /// <summary>
        /// Y position of where the next item is placed
        /// </summary>
        private int yPos = OUTER_MARGIN;

        /// <summary>
        /// No Layout
        /// </summary>
        private bool layoutSuspended;


        #region Methods

        /// <summary>
        /// Create a new MessageListBox
        /// </summary>
        public MessageListBox()
        {
            BackColor = SystemColors.Window;
            BorderStyle = BorderStyle.FixedSingle;

            this.AutoScroll = true;
            SetScrollState(ScrollStateFullDrag, true);

            // Used to track whether width of ListBox changed.
            currentWidth = ClientRectangle.Width;

            this.ClientSizeChanged += new System.EventHandler(this.MessageListBox_ClientSizeChanged);

            Items = new MessageListBoxItems(this);

            bufferPanel = new Panel();  // must be in constructor
            bufferPanel.BackColor = BackColor;
            bufferPanel.TabStop = false;

            // since the top and left of my buffer panel should overlap with main panel (border)
            // therefore setting the width of buffer panel to 2 so only OUTER_SPACE (2) is visible
            bufferPanel.SetBounds(OUTER_MARGIN, OUTER_MARGIN, OUTER_MARGIN, OUTER_MARGIN);
            bufferPanel.Parent = this;
        }


        /// <summary>
        /// Adds an item to the list and sets the size of each item inside
        /// Sets the bounds of of each item depending on how many items are in this listbox
        /// </summary>
        /// <param name="item">The item to add to this list</param>
        public void AddItem(MessageListBoxItem item)
        {
            if (item != null)
            {
                item.SetBounds(
                    OUTER_MARGIN, 
                    yPos,
                this.ClientRectangle.Width - 4,   // allow for margin on left and on right (light grey edge)
                    item.Height);

                item.Parent = this;
              
                // Reposition the buffer panel to ensure that the auto vertical scrollbar feature kicks in
                bufferPanel.Top = item.Bottom + 1;
                bufferPanel.Parent = this;

                yPos += item.Height + 2;

                item.SizeChanged += new EventHandler(this.item_SizeChanged);
            }
        }

        /// <summary>
        /// Clears the contents of the MessageListBox and rebuilds it based on the latest changes
        /// from the client by having each item set their appropriate widths and heights
        /// </summary>
        public void Refresh()
        {
            if (!layoutSuspended)
            {
                base.SuspendLayout();
                Controls.Clear();
                SetDisplayRectLocation(0, 0);
                yPos = OUTER_MARGIN;

                for (int i = 0; i < this.Items.Count; i++)
                {
                    MessageListBoxItem item = this.Items[i];

                    item.SizeChanged -= new EventHandler(this.item_SizeChanged);
                    AddItem(item);
                }
                base.ResumeLayout();
            }
        }

        /// <summary>
        /// Resume layout
        /// </summary>
        public void ResumeLayout()
        {
            layoutSuspended = false;
            Refresh();
        }

        /// <summary>
        /// Suspend the layout
        /// </summary>
        public void SuspendLayout()
        {
            layoutSuspended = true;
        }

        #endregion


        #region Events

        /// <summary>
        /// An item's size has changed and so
        /// we need to clear and rebuild this MessageListBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_SizeChanged(object sender, System.EventArgs e)
        {
            if (!inSizeChange)
            {
                inSizeChange = true;
                Refresh();
                inSizeChange = false;
            }
        }

        /// <summary>
        /// Client rectangle width has changed and so we need to clear and rebuild 
        /// this MessageListBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageListBox_ClientSizeChanged(object sender, System.EventArgs e)
        {
            if (currentWidth != ClientRectangle.Width)
            {
                Refresh();
                currentWidth = ClientRectangle.Width;
            }
        }

        #endregion
    }
}
