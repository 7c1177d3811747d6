namespace GalreFen.DorvaVo {
	using System;
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// Custom MessageBox that allows you to specify it's signature within the
	/// console's visual style
	/// </summary>
	public static class QMessageBox {

		/// <summary>
		/// An instance of the custom console subform
		/// </summary>
		private static ConsoleSubForm messageForm = new ConsoleSubForm();

		/// <summary>
		/// Picture box for the messagebox icon
		/// </summary>
		private static WizardPageStatePictureBox messageIconBox = new WizardPageStatePictureBox();

		/// <summary>
		/// Title of the messagebox
		/// </summary>
		private static WizardPageBoldLabel messageTitle = new WizardPageBoldLabel();

		/// <summary>
		/// Label portion of the messagebox
		/// </summary>
		private static WizardPageFieldLabel messageLabel = new WizardPageFieldLabel();

		/// <summary>
		/// Left button of the messagebox action buttons
		/// </summary>
		private static WizardControlButton button1 = new WizardControlButton(CommonSettings.QMessageBoxOk);

		/// <summary>
		/// Middle button of the messagebox action buttons
		/// </summary>
		private static WizardControlButton button2 = new WizardControlButton(CommonSettings.QMessageBoxRetry);

		/// <summary>
		/// Right button of the messagebox action buttons
		/// </summary>
		private static WizardControlButton button3 = new WizardControlButton(CommonSettings.QMessageBoxCancel);

		/// <summary>
		/// Size of the message icons (in pixels)
		/// </summary>
		private const int ICONSIZE = 32;

		/// <summary>
		/// Allows you to overriden the generated, standard message box icon with one of your own design
		/// </summary>
		private static System.Drawing.Image customIcon = null;

		/// <summary>
		/// Distance in pixels that an item is from the edge of the control to which it is anchored
		/// </summary>
		private const int MARGIN = 15;

		/// <summary>
		/// Minimum size of the QMessagebox
		/// </summary>
		private static System.Drawing.Size minSize;

		/// <summary>
		/// Default startup position for the messagebox. This gets changed and then resetted when 
		/// using the overload which allows for changing the startup position.
		/// </summary>
		private static System.Windows.Forms.FormStartPosition defaultStartPos = System.Windows.Forms.FormStartPosition.CenterParent;

		/// <summary>
		/// Initializes a new instance of the 
		/// MessageBox class.
		/// </summary>
		static QMessageBox() {

			// set a fixed single border by default
			messageForm.FormBorderStyle = FormBorderStyle.FixedSingle;
			// The form and its controls are static and shared by every call, so any property a
			// Show overload changes stays changed until it is reset. The overloads that take a
			// start position therefore restore this default after the dialog closes.
			messageForm.StartPosition = defaultStartPos;
			messageForm.Icon = CommonSettings.HomeServerIcon16x16;
			messageForm.ShowIcon = true;
			messageForm.BackColor = CommonSettings.PropertyPageStdBackColor;
			
			// hook up the copy message functionality
			messageForm.KeyPreview = true;
			// KeyPreview lets the form see key presses before the focused button does, so Ctrl+C
			// works whichever button has focus.
			messageForm.KeyDown += new KeyEventHandler(messageForm_KeyDown);

			// specify icon box bounds
			messageIconBox.Parent = messageForm;
			// The icon is 32x32 at (15,15). Text starts at 30 + icon width, which is 62: the
			// icon's right edge at 47 plus a 15-pixel gap.
			messageIconBox.SetBounds( MARGIN, MARGIN, ICONSIZE, ICONSIZE);

			// minimum height of the form
			messageForm.Height = Me.Resource.Int("QMessageBoxMinHeight");
			// minimum width of the form
			// border x 2 + icon left mar + icon width + icon-text mar + width 3
			messageForm.Width = (45 + messageIconBox.Width + (3 * button1.Width + 30)) +
								(messageForm.Width - messageForm.ClientSize.Width);

			// Calculated minimum message text size
			int minHeight = messageForm.Height - (45 + button1.Height + (messageForm.Height - messageForm.ClientSize.Height));
			// This is the same client width the form was given above. For example, with 75-pixel
			// buttons it is 45 + 32 + 3 * 75 + 30 = 332.
			int minWidth =  45 + messageIconBox.Width + (3 * button1.Width + 30);
			// This becomes the title's minimum size, so a title row is never shorter than the
			// client height left after the 45-pixel margins and one button row.
			minSize = new Size(minWidth, minHeight);

			// the title label begins having the width of the icon + the height of the button controls and will wrap
			// text after a certain width
			messageTitle.Parent = messageForm;
			messageTitle.BackColor = Color.Transparent;
			messageTitle.AutoSize = true;
			// specify message text bounds
			messageTitle.SetBounds( 30 + messageIconBox.Width, MARGIN, minWidth, minHeight);
			// The maximum width makes AutoSize wrap long text instead of widening the form past
			// the configured width less 45.
			messageTitle.MaximumSize = new Size(Me.Resource.Int("QMessageBoxWidth") - 45, Me.Resource.Int("QMessageBoxHeight"));
			messageTitle.MinimumSize = minSize;
			messageTitle.Resize += new EventHandler(message_Resize);
			// Hiding or showing the title does not change its size, so visibility changes also
			// re-run the form sizing.
			messageTitle.VisibleChanged += new EventHandler(message_Resize);

			// the title label begins having the width of the icon + the height of the button controls and will wrap
			// text after a certain width
			messageLabel.Parent = messageForm;
			messageLabel.BackColor = Color.Transparent;
			messageLabel.AutoSize = true;
			// specify message text bounds
			messageLabel.SetBounds( 30 + messageIconBox.Width, MARGIN, minWidth, minHeight);
			messageLabel.MaximumSize = new Size(Me.Resource.Int("QMessageBoxWidth") - 45, Me.Resource.Int("QMessageBoxHeight"));
			// The message label has its own 200-pixel minimum width. Only its height shares the
			// title's minimum.
			messageLabel.MinimumSize = new Size(200, minHeight);
			messageLabel.Resize += new EventHandler(message_Resize);

			// specify bounds for the dialog bottom row
			button1.Parent = messageForm;
			button2.Parent = messageForm;
			button3.Parent = messageForm;

			// all buttons are hidden by default
			button1.Hide();
			// Each Show shows only the buttons its button set uses and hides all three again
			// afterwards.
			button2.Hide();
			button3.Hide();
		}

		/// <summary>
		/// Handles sizing of the messagebox when the labels within change
		/// </summary>
		private static void message_Resize(object sender, EventArgs e){

			int titleHeight = 0;
			int titleWidth = 0;

			// An empty title adds neither width nor height. Its minimum size would otherwise still
			// reserve room for a row that is not shown.
			if(messageTitle.Text != string.Empty){
				titleHeight = messageTitle.Height;
				titleWidth = messageTitle.Width;
			}

			// For example, a 300x40 label with no title and 23-pixel buttons gives a client size
			// of (300 + 32 + 45) x (0 + 40 + 23 + 45) = 377x108.
			messageForm.ClientSize = new Size( ( Math.Max(messageLabel.Width, titleWidth) ) + messageIconBox.Width + 45, titleHeight + messageLabel.Height + button1.Height + 45) ;
		}

		/// <summary>
		/// Copies the messagebox contents to the clipboard on Ctrl+C
		/// </summary>
		private static void messageForm_KeyDown(object sender, KeyEventArgs e) {
			// Modifiers must equal Control alone, so Ctrl+Shift+C or Ctrl+Alt+C does not copy.
			if(e.KeyCode == Keys.C && e.Modifiers == Keys.Control) {
				string messageAdd = "---------------------------" + Environment.NewLine 
									+ messageForm.Text + Environment.NewLine 
									+ "---------------------------" + Environment.NewLine;
				string message = messageAdd + messageTitle.Text + Environment.NewLine 
									+ messageLabel.Text + Environment.NewLine
									+ "---------------------------" + Environment.NewLine;
				// copy the messagebox contents to the clipboard
				if(button1.Visible){
					// Only visible buttons are listed, left to right, each followed by five
					// spaces.
					message += button1.Text + "     ";
				}
				if(button2.Visible){
					message += button2.Text + "     ";
				}
				if(button3.Visible){
					message += button3.Text + "     ";
				}

				// The second argument keeps the data on the clipboard after the application exits.
				Clipboard.SetDataObject((message + Environment.NewLine + "---------------------------" + Environment.NewLine), true);
			}
		}

		/// <overloads>Show a console applly message box with specified text and header</overloads>
		/// <summary>
		/// Shows a console themed messagebox with a text
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(string text, string caption) {
			// An empty title hides the bold title row, so the text appears alone beside the icon.
			return QMessageBox.Show(string.Empty, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Shows a console themed messagebox with a title and text
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(string title, string text, string caption) {
			return QMessageBox.Show(title, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Shows a console themed messagebox with text, an icon, and a set of action buttons
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Drawing.Image icon) {
			// The custom image applies only when the icon is None, so it is chosen in the default
			// branch of the icon switch. It is cleared once the dialog closes.
			customIcon = icon;
			return QMessageBox.Show(string.Empty, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Shows a console themed messagebox with a text, a set of action buttons, and a messagebox icon
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon) {
			return QMessageBox.Show(string.Empty, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Shows a console themed messagebox with a title, a text, a set of action buttons, and a messagebox icon
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(string title, string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon) {
			return QMessageBox.Show(title, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Shows a console themed messagebox with text, an icon, a set of action buttons, and the defualt button to be pressed (customIcon over-ridden)
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Drawing.Image icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton) {
			customIcon = icon;
			return QMessageBox.Show(string.Empty, text, caption, buttons, MessageBoxIcon.None, defaultButton);
		}

		/// <summary>
		/// Shows a console themed messagebox with a text, a set of action buttons,
		/// and a messagebox icon. The startup position can also be specified.
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.FormStartPosition startPos) {
			
			// change the startup position from the default
			messageForm.StartPosition = startPos;
				
			// re-direct the function flow to the overriden function
			DialogResult result = QMessageBox.Show(string.Empty, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
				
			// change the start position back to it's default
			messageForm.StartPosition = defaultStartPos;
				
			// display the messagebox and return the result
			return result;
		}

		/// <summary>
		/// Shows a console themed messagebox with a text, a set of action buttons,
		/// a messagebox icon, and the defualt button push when the messagebox is first shown
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton) {
			return QMessageBox.Show(string.Empty, text, caption, buttons, icon, defaultButton);
		}


		/// <summary>
		/// Shows a console themed messagebox with a title, text, a set of action buttons, 
		/// an icon, and the defualt button to be pressed (customIcon over-ridden)
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(string title, string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Drawing.Image icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton) {
			customIcon = icon;
			return QMessageBox.Show(title, text, caption, buttons, MessageBoxIcon.None, defaultButton);
		}
		
		/// <summary>
		/// Shows a console themed messagebox with a title, text, a set of action buttons,
		/// a messagebox icon, and the defualt button to be pressed when the messagebox is first shown
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(string title, string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton) {
			
			// play sound depending on the icon to be displayed
			try {
				// Information, Error, Stop and Warning share values with Asterisk, Hand and
				// Exclamation, so they reach those cases. Any exception from playing a sound is
				// swallowed so the message is still shown.
				switch(icon) {
					case System.Windows.Forms.MessageBoxIcon.Asterisk: System.Media.SystemSounds.Asterisk.Play();break;
					case System.Windows.Forms.MessageBoxIcon.Hand: System.Media.SystemSounds.Hand.Play();break;
					case System.Windows.Forms.MessageBoxIcon.Exclamation: System.Media.SystemSounds.Exclamation.Play();break;
					case System.Windows.Forms.MessageBoxIcon.None: System.Media.SystemSounds.Beep.Play();break;
					case System.Windows.Forms.MessageBoxIcon.Question: System.Media.SystemSounds.Question.Play();break;
					default: System.Media.SystemSounds.Beep.Play();break;
				}
			} catch {
				// do nothing
			}
			
			// Layout is suspended so that text, position and button changes are applied in one
			// pass when ResumeLayout is called.
			messageForm.SuspendLayout();
			
			// Only an exactly empty string hides the title. The label then moves up to the title's
			// top so that no gap is left.
			if(title == string.Empty) {
				messageTitle.Text = string.Empty;
				messageLabel.Top = messageTitle.Top;
				messageTitle.Visible = false;
			} else {
				messageTitle.Visible = true;
				// The text is set before Height is read, so the label is placed below the
				// re-wrapped title rather than the previous one.
				messageTitle.Text = title;
				messageLabel.Top = messageTitle.Top + messageTitle.Height;
			}

			messageForm.Text = caption;
			// Setting the text resizes the label, which in turn resizes the form. That must happen
			// before the buttons are placed, because their position uses the label's bottom and
			// the new client width.
			messageLabel.Text = text;
	
			// The form is shared, so the accept and cancel buttons of an earlier box are cleared
			// before this box's button set picks its own.
			messageForm.AcceptButton = null;
			messageForm.CancelButton = null;

			switch(buttons) {
				case System.Windows.Forms.MessageBoxButtons.OK:
					button1.Text = CommonSettings.QMessageBoxOk;
					button1.DialogResult = DialogResult.OK;
					// For example, a client width of 377 and a 75-pixel button give x = (377 - 75)
					// / 2 = 151. The button top is the label's bottom plus 15.
					button1.Location = new Point((messageForm.ClientSize.Width - button1.Width) / 2, (messageLabel.Top + messageLabel.Height) + MARGIN);
					button1.Show();
					// AcceptButton answers the Enter key. ActiveControl only sets which button has
					// focus when the dialog opens.
					messageForm.AcceptButton = button1;
					
					if(defaultButton == MessageBoxDefaultButton.Button1) {
						messageForm.ActiveControl = button1;
					}
					break;
				case System.Windows.Forms.MessageBoxButtons.OKCancel:
					button1.Text = CommonSettings.QMessageBoxOk;
					button3.Text = CommonSettings.QMessageBoxCancel;
					button1.DialogResult = DialogResult.OK;
					button3.DialogResult = DialogResult.Cancel;
					// For example, a client width of 377 and two 75-pixel buttons give x = (377 -
					// 150 - 30) / 2 = 98, with the second button at 98 + 75 + 15 = 188.
					button1.Location = new Point((messageForm.ClientSize.Width - button1.Width - button3.Width - 30) / 2, (messageLabel.Top + messageLabel.Height) + MARGIN);
					// Two-button sets use button1 and button3, so the cancelling or negative
					// choice is always the rightmost button.
					button3.Location = new Point(button1.Left + button1.Width + MARGIN, button1.Top);
					button1.Show();
					button3.Show();
					messageForm.AcceptButton = button1;
					messageForm.CancelButton = button3;

					switch(defaultButton) {
						case MessageBoxDefaultButton.Button1: 
							messageForm.ActiveControl = button1; 
							break;
						case MessageBoxDefaultButton.Button2: 
							// Button2 means the second visible button, which here is button3.
							// Button3 matches no case and leaves focus unchanged.
							messageForm.ActiveControl = button3; 
							break;
					}
					break;
				case System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore:
					button1.Text = CommonSettings.QMessageBoxAbort;
					button2.Text = CommonSettings.QMessageBoxRetry;
					button3.Text = CommonSettings.QMessageBoxIgnore;
					button1.DialogResult = DialogResult.Abort;
					button2.DialogResult = DialogResult.Retry;
					button3.DialogResult = DialogResult.Ignore;
					button1.Location = new Point((messageForm.ClientSize.Width - button1.Width - button2.Width - button3.Width - 30) / 2, (messageLabel.Top + messageLabel.Height) + MARGIN);
					button2.Location = new Point(button1.Left + button1.Width + MARGIN, button1.Top);
					button3.Location = new Point(button2.Left + button2.Width + MARGIN, button1.Top);
					button1.Show();
					button2.Show();
					button3.Show();

					switch(defaultButton) {
						case MessageBoxDefaultButton.Button1: 
							messageForm.ActiveControl = button1; 
							break;
						case MessageBoxDefaultButton.Button2: 
							messageForm.ActiveControl = button2; 
							break;
						case MessageBoxDefaultButton.Button3: 
							messageForm.ActiveControl = button3; 
							break;
					}
					break;
				case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
					button1.Text = CommonSettings.QMessageBoxYes;
					button2.Text = CommonSettings.QMessageBoxNo;
					button3.Text = CommonSettings.QMessageBoxCancel;
					button1.DialogResult = DialogResult.Yes;
					button2.DialogResult = DialogResult.No;
					button3.DialogResult = DialogResult.Cancel;
					button1.Location = new Point((messageForm.ClientSize.Width - button1.Width - button2.Width - button3.Width - 30) / 2, (messageLabel.Top + messageLabel.Height) + MARGIN);
					button2.Location = new Point(button1.Left + button1.Width + MARGIN, button1.Top);
					button3.Location = new Point(button2.Left + button2.Width + MARGIN, button1.Top);
					button1.Show();
					button2.Show();
					button3.Show();
					messageForm.AcceptButton = button1;
					messageForm.CancelButton = button3;

					switch(defaultButton) {
						case MessageBoxDefaultButton.Button1: 
							messageForm.ActiveControl = button1; 
							break;
						case MessageBoxDefaultButton.Button2: 
							messageForm.ActiveControl = button2; 
							break;
						case MessageBoxDefaultButton.Button3: 
							messageForm.ActiveControl = button3; 
							break;
					}
					break;
				case System.Windows.Forms.MessageBoxButtons.YesNo:
					button1.Text = CommonSettings.QMessageBoxYes;
					button3.Text = CommonSettings.QMessageBoxNo;
					button1.DialogResult = DialogResult.Yes;
					button3.DialogResult = DialogResult.No;
					button1.Location = new Point((messageForm.ClientSize.Width - button1.Width - button3.Width - 30) / 2, (messageLabel.Top + messageLabel.Height) + MARGIN);
					button3.Location = new Point(button1.Left + button1.Width + MARGIN, button1.Top);
					button1.Show();
					button3.Show();
					messageForm.AcceptButton = button1;

					switch(defaultButton) {
						case MessageBoxDefaultButton.Button1: 
							messageForm.ActiveControl = button1; 
							break;
						case MessageBoxDefaultButton.Button2: 
							messageForm.ActiveControl = button3; 
							break;
					}
					break;
				case System.Windows.Forms.MessageBoxButtons.RetryCancel:
					button2.Text = CommonSettings.QMessageBoxRetry;
					button3.Text = CommonSettings.QMessageBoxCancel;
					button2.DialogResult = DialogResult.Retry;
					button3.DialogResult = DialogResult.Cancel;
					button2.Location = new Point((messageForm.ClientSize.Width - button2.Width - button3.Width - 30) / 2, (messageLabel.Top + messageLabel.Height) + MARGIN);
					button3.Location = new Point(button2.Left + button2.Width + MARGIN, button2.Top);
					button2.Show();
					button3.Show();
					messageForm.AcceptButton = button2;
					messageForm.CancelButton = button3;

					switch(defaultButton) {
						case MessageBoxDefaultButton.Button1: 
							// In this set the leftmost visible button is button2, so Button1
							// focuses it.
							messageForm.ActiveControl = button2; 
							break;
						case MessageBoxDefaultButton.Button2: 
							messageForm.ActiveControl = button3; 
							break;
					}
					break;
				default:
					button1.Text = CommonSettings.QMessageBoxOk;
					button1.Location = new Point((messageForm.ClientSize.Width - button1.Width) / 2, (messageLabel.Top + messageLabel.Height) + MARGIN);
					button1.Show();
					break;
			}

			// The custom image is considered only in the default branch, which is reached for None
			// or any unlisted value. Without a custom image the home server image is shown.
			switch(icon) {
				case System.Windows.Forms.MessageBoxIcon.Exclamation:
					messageIconBox.Image = CommonSettings.WarningImage32x32;
					break;
				case System.Windows.Forms.MessageBoxIcon.Asterisk:
					messageIconBox.Image = CommonSettings.InformationImage32x32;
					break;
				case System.Windows.Forms.MessageBoxIcon.Hand:
					messageIconBox.Image = CommonSettings.ErrorImage32x32;
					break;
				case System.Windows.Forms.MessageBoxIcon.Question:
					messageIconBox.Image = CommonSettings.QuestionImage32x32;
					break;
				default:
					if(customIcon != null) {
						messageIconBox.Image = customIcon;
					} else {
						messageIconBox.Image = CommonSettings.HomeServerImage32x32;
					}
					break;
			}

			messageForm.ResumeLayout();
	
			// show the messagebox and save the result
			DialogResult dr = messageForm.ShowDialog();

			// hide the buttons afterwards, so future messagebox doesn't show them offset
			button1.Hide();
			button2.Hide();
			button3.Hide();

			// make sure the custom icon doesn't mess up future icons
			customIcon = null;

			return dr;
		}

		/// <summary>
		/// Shows a console themed messagebox with a text, a set of action buttons,
		/// a messagebox icon, the defualt button push when the messagebox is 
		/// first shown, and the startup position for the messagebox
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton, System.Windows.Forms.FormStartPosition startPos) {
			// change the startup position from the default
			messageForm.StartPosition = startPos;
			
			// re-direct the function flow to the overriden function
			DialogResult result = QMessageBox.Show(string.Empty, text, caption, buttons, icon, defaultButton);
			
			// change the start position back to it's default
			messageForm.StartPosition = defaultStartPos;
			
			// display the messagebox and return the result
			return result;
		}
	}
}
