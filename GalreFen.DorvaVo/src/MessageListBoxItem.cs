namespace GalreFen.DorvaVo {
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Collection of MessageListBoxItems
	/// </summary>
	public class MessageListBoxItems : System.Collections.CollectionBase {
		
		/// <summary>
		/// The listbox owner of the controls
		/// </summary>
		private MessageListBox listBox;

		/// <summary>
		/// Initializes a new collection owned by the given listbox.
		/// </summary>
		public MessageListBoxItems(MessageListBox parent) {
			listBox = parent;
		}

		/// <summary>
		/// Adds an item to the collection
		/// </summary>
		public int Add(MessageListBoxItem item) {
			// Going through IList runs the CollectionBase validation and insert hooks. The list
			// box is refreshed after each change.
			int i = ((System.Collections.IList)this).Add(item);

			// refresh the display of the list box
			listBox.Refresh();

			return i;
		}

		/// <summary>
		/// `new` hides the non-virtual base Clear, so the refresh happens only when Clear is called
		/// through this type.
		/// </summary>
		public new void Clear() { 
			// clear it all out
			base.Clear();

			// refresh the display of the list box
			listBox.Refresh();
		}

		/// <summary>
		/// Returns whether the collection contains the given item
		/// </summary>
		public bool Contains(MessageListBoxItem item) {
			return base.InnerList.Contains(item);
		}

		public void CopyTo(MessageListBoxItem[] array, int index) {
			// pass it off
			((System.Collections.ICollection)this).CopyTo(array, index);
		}

		public int IndexOf (MessageListBoxItem item) {
			// pass it off
			return  base.InnerList.IndexOf(item);
		}

		/// <summary>
		/// Inserts a MessageListBoxItem at the specified index.
		/// </summary>
		public void Insert(int index, MessageListBoxItem item) {
			// insert the item
			((System.Collections.IList)this).Insert(index, item);

			// refresh the display of the list box
			listBox.Refresh();
		}
		
		/// <summary>
		/// Removes an item from the MessageListBoxItems collection.
		/// </summary>
		public void Remove(MessageListBoxItem item) {
			// remove the item
			((System.Collections.IList)this).Remove(item);

			// refresh the display of the list box
			listBox.Refresh();
		}

		/// <summary>
		/// gets the item at the specified index in the collection. set replaces the
		/// index of the collection with the specified item
		/// </summary>
		public MessageListBoxItem this[ int index ]  {
			get {
				return ((MessageListBoxItem)InnerList[index]);	
			}
			set {
				((System.Collections.IList)this)[index] = value;
			}
		}
	}

	/// <summary>
	/// Individual Item of a MessageListBox control
	/// </summary>
	public class MessageListBoxItem : System.Windows.Forms.Panel {

		private const int IMAGE_WIDTH = 24;

		private const int INITIAL_HEIGHT = 25;

		private const int MARGIN = 10;

		private const int SMALL_MARGIN = 5;	

		private WizardControlButton actionBtn;
		private PropertyPageCheckBox checkBox;

		private System.Windows.Forms.LinkLabel descLbl;

		private System.Drawing.Color gradientColor;

		/// <summary>
		/// MessageListBox item icon
		/// </summary>
		private System.Drawing.Icon icon;

		/// <summary>
		/// Drawable width of the item
		/// </summary>
		private int innerWidth;

		/// <summary>
		/// Maximum width of the item labels
		/// </summary>
		private int maxTextWidth;

		private System.Windows.Forms.Label titleLbl;
	
		private int leftMargin = 44;

		private int maxDescHeight = Me.Resource.Int("MessageListBox_DescMaxHeight");

		/// <summary>
		/// Maximum height the individual items will rise to upon text wrapping
		/// </summary>
		private int maxTitleHeight = Me.Resource.Int("MessageListBox_TitleMaxHeight");

		public MessageListBoxItem(System.Drawing.Color color) {

			this.gradientColor = color;

			this.BackColor = System.Drawing.SystemColors.Window;
			this.TabStop = true;

			this.ParentChanged += new System.EventHandler(this.MessageListBoxItem_ParentChanged);
			
			this.SuspendLayout();
			this.titleLbl = new System.Windows.Forms.Label();
			
			this.titleLbl.AutoSize = true;
			
			this.titleLbl.Font = new System.Drawing.Font(Me.Resource.String("MessageListBox_TitleFont"), Me.Resource.Float("MessageListBox_TitleFontSize"), FontStyle.Bold);
			this.titleLbl.BackColor = Color.Transparent;
			this.titleLbl.SetBounds(leftMargin, MARGIN, this.Width - leftMargin - 30, INITIAL_HEIGHT);
			this.titleLbl.Parent = this;			

			this.descLbl = new System.Windows.Forms.LinkLabel();
			
			this.descLbl.AutoSize = true;
			
			this.descLbl.Font = new System.Drawing.Font(Me.Resource.String("MessageListBox_DescFont"), Me.Resource.Float("MessageListBox_DescFontSize"), FontStyle.Regular);
			this.descLbl.BackColor = Color.Transparent;
			this.descLbl.SetBounds(leftMargin, this.titleLbl.Bottom, this.Width - leftMargin - 30, INITIAL_HEIGHT);
			// An empty link area means no part of the description is a link until a caller sets
			// one.
			this.descLbl.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.descLbl.Parent = this;

			this.actionBtn = new WizardControlButton("");
			// innerWidth is still 0 here, because it is only set while painting. A 0 width in
			// MaximumSize means no width limit, so only the height is capped.
			this.actionBtn.MaximumSize = new System.Drawing.Size(this.innerWidth, Me.Resource.Int("WizardControlBarButtonHeight"));
			this.actionBtn.AutoSize = true;
			this.actionBtn.Visible = false;
			this.actionBtn.Parent = this;
			// Giving the button text also makes it visible, so setting the text is enough to show
			// it.
			this.actionBtn.TextChanged += new System.EventHandler(this.actionBtn_TextChanged);
			this.actionBtn.VisibleChanged += new System.EventHandler(this.actionBtn_VisibleChanged);

			this.checkBox = new PropertyPageCheckBox(string.Empty);
			checkBox.Visible = false;
			checkBox.Parent = this;
			checkBox.Width = descLbl.Width;
			checkBox.VisibleChanged += new System.EventHandler(this.checkBox_VisibleChanged);

			// These handlers are wired only after the button and checkbox exist, because
			// lbl_Resize reads both of them.
			this.titleLbl.Resize += new System.EventHandler(this.lbl_Resize);
			this.descLbl.Resize += new System.EventHandler(this.lbl_Resize);

			this.Height = MARGIN + titleLbl.Height + descLbl.Height + MARGIN; 

			this.ResumeLayout();
		}

		private void actionBtn_TextChanged(object sender, System.EventArgs e){

			if(!actionBtn.Visible){
				actionBtn.Visible = true;
			}

			this.actionBtn.Left = leftMargin + (this.Width - descLbl.Left - MARGIN - actionBtn.Width);
		}

		private void actionBtn_VisibleChanged(object sender, System.EventArgs e){
			
			// The height is updated before children are moved so that positions are computed
			// against the item's new size.
			UpdateItemHeight();

			if(actionBtn.Visible){
				actionBtn.Top = descLbl.Bottom;
				actionBtn.Left = this.Width - actionBtn.Width - MARGIN - SMALL_MARGIN;
				checkBox.Top = actionBtn.Bottom;
			} else {
				checkBox.Top = descLbl.Top + descLbl.Height;
			}
		}

		private void checkBox_VisibleChanged(object sender, System.EventArgs e){
			
			UpdateItemHeight();
			
			if(checkBox.Visible){
				
				int addedHeight = 0;

				if(actionBtn.Visible){
					addedHeight = actionBtn.Height;
				}

				checkBox.SetBounds(descLbl.Left, descLbl.Top + descLbl.Height + addedHeight, maxTextWidth, checkBox.Height);
			}
		}

		private void lbl_Resize(object sender, System.EventArgs e) {
			
			UpdateItemHeight();

			this.descLbl.Top = this.titleLbl.Bottom;

			int descHeight = 0;

			if(actionBtn.Visible){
				descHeight = actionBtn.Height;
				actionBtn.Top = descLbl.Bottom;
			}
			checkBox.Top = descLbl.Top + descLbl.Height + descHeight;
		}

		/// <summary>
		/// Sets label max width
		/// </summary>
		private void MessageListBoxItem_ParentChanged(object sender, System.EventArgs e) {
			// The label width limit is recomputed only when the item is reparented. For example, a
			// 400-pixel client width gives 400 - 30 - 24 = 346.
			maxTextWidth = this.ClientRectangle.Width - 30 - IMAGE_WIDTH;
			this.titleLbl.MaximumSize = new System.Drawing.Size(maxTextWidth, maxTitleHeight);
			this.descLbl.MaximumSize = new System.Drawing.Size(maxTextWidth, this.maxDescHeight);
		}
	
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e) {
			base.OnPaintBackground (e);
			
			this.innerWidth = this.ClientRectangle.Width - 6;
			// The gradient is inset 3 pixels on every side. The border below is inset 1 pixel, so
			// it frames the gradient.
			using (Pen whitePen = new Pen(Color.White))
			using (System.Drawing.Drawing2D.LinearGradientBrush gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, this.gradientColor, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
			using (Pen borderPen = new Pen(CommonSettings.FixedSingleBorderColor)) {
				GraphicsUtil.DrawRoundRect(e.Graphics, whitePen, gradientBrush, ClientRectangle.Left + 3, ClientRectangle.Top + 3, innerWidth, ClientRectangle.Height - 6 + 1, 7.0F);
				GraphicsUtil.DrawRoundRect(e.Graphics, borderPen, null, ClientRectangle.Left + 1, ClientRectangle.Top + 1, ClientRectangle.Width - 3, ClientRectangle.Height - 2, 7.0F);
			}
			
			if (this.icon != null) {
				e.Graphics.DrawIcon(this.icon, MARGIN, MARGIN);
			}
		}

		private void UpdateItemHeight(){

			int actionHeight = 0;
			int checkBoxHeight = 0;

			if(actionBtn.Visible){
				actionHeight = actionBtn.Height;
			}

			if(checkBox.Visible){
				// A visible checkbox adds its height plus 2. Otherwise a 5-pixel bottom margin is
				// kept. For example, a 20-pixel title and 30-pixel description with neither
				// control give 10 + 20 + 30 + 0 + 5 = 65.
				checkBoxHeight = checkBox.Height + 2;
			} else {
				checkBoxHeight = SMALL_MARGIN;
			}

			// Height is assigned and repainted only when it differs, so repeated resize events do
			// not repaint repeatedly.
			if(this.Height != MARGIN + titleLbl.Height + descLbl.Height + actionHeight + checkBoxHeight){
				this.Height = MARGIN + titleLbl.Height + descLbl.Height + actionHeight + checkBoxHeight; 
				this.Refresh();
			}
		}

		public WizardControlButton ActionButton {
			get { return actionBtn; }	
		}

		public PropertyPageCheckBox CheckBox {
			get { return checkBox; }
		}
		
		public System.Windows.Forms.LinkLabel Description {
			get { return this.descLbl; }		
			set { this.descLbl = value; }
		}

		public System.Drawing.Color GradientColor {
			get { return this.gradientColor; }
			set {
				// Redrawing happens only when the color actually changes.
				if (this.gradientColor != value) {
					this.gradientColor = value;

					// since its a gradient we need to redraw the background
					this.Invalidate();
				}
			}
		}
		
		public System.Drawing.Icon Icon {
			get { return this.icon; }
			set { this.icon = value; }
		}
		
		public string Title {
			get { return this.titleLbl.Text; }
			set { this.titleLbl.Text = value; }
		}
	}
}
