/*
 * Paints a flat button from bitmaps chosen by its state, then draws its Image and Text over them.
 * The constructor reads colors, font, size and text alignment from Me.Resource, and picks one of
 * two image modes. In the first, five whole bitmaps are stretched to the button. In the second, a
 * SubImageList gives left, fill and right pieces laid across the width. The mouse overrides set
 * isPressed and isHovered and repaint. The Paint handler combines those flags with Enabled,
 * Focused and IsDefault to choose the bitmaps and the text color.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalreFen.DorvaVo
    {
    public class QButton : Button
        {

        /****************************
         * button states:
         * 
         * unhovered - resting
         * hovered - hovered
         * focused - hover + focus 
         * pressed - pressed
         * disabled - disabled
         * 
         ***************************/

        private const int BTN_MARGIN = 10;   // margin to leave on a textual button
        private const int IMG_MARGIN = 5;    // margin to leave on an image
        /// <summary>
        /// Shared by every button built through the parameterless or title-only constructor.
        /// </summary>
        static QButtonImgSet DefaultImageSet = new QButtonImgSet();
        /// <summary>
        /// Holds the left, fill and right bitmaps picked during the last paint in sub-image mode;
        /// OnPaint reads indexes 0, 1 and 2.
        /// </summary>
        private Bitmap[] backGroundImageList;   // the array currently drawn onto
                                                // the background image
        private Color disabledForeColor;    // the color to ise when the button is disabled
        private Color foreColor;            // the color to use when the button is not disabled
        private bool isHovered;             // used to determine when to use Hovered images
        private bool isPressed;             // used to determine when to use Pressed images
        private int margin;                 // the width of the gap between an image and text
        /// <summary>
        /// Taken from resources as the starting width; in sub-image mode it also becomes the
        /// minimum width.
        /// </summary>
        private int minWidth;               // the smallest the button can be to preserve images
        /// <summary>
        /// True only when all five whole bitmaps were supplied; it selects the stretched drawing
        /// path in OnPaint.
        /// </summary>
        private bool noSubImageList;
        private Bitmap qButtonDisabled;     // the standard set of button images
        private Bitmap qButtonFocused;
        private Bitmap qButtonHovered;
        private Bitmap qButtonPressed;
        private Bitmap qButtonResting;
        /// <summary>
        /// Replaced by qBtnImg.DefaultImages when the constructor takes the sub-image path.
        /// </summary>
        private SubImageList subImages = new SubImageList();     // extended set of buttons made of 9 images
        /// <summary>
        /// Shifts drawing down: DrawImage adds it to the centered top, and the text rectangles
        /// beside an image start this many pixels lower.
        /// </summary>
        public int VerticalDisplacement;

        /// <summary>
        /// Static, so one value is shared by all QButtons, and each constructor that reads the
        /// resource overwrites it.
        /// </summary>
        static StringAlignment vAlignment = StringAlignment.Center; // vertical alignment for text string


        // CONSTRUCTORS
        public QButton() : this(String.Empty)
            {
            }
        public QButton(string title) : this(title, DefaultImageSet)
            {
            } // end ctor

        public QButton(string title, QButtonImgSet qBtnImg)
            {
            Name = title;
            BackColor = Color.Transparent;
            FlatStyle = FlatStyle.Flat; 
            FlatAppearance.BorderSize = 0;
            FlatAppearance.MouseOverBackColor = Color.Transparent;
            FlatAppearance.MouseDownBackColor = Color.Transparent;
            // The base ForeColor gets CommonSettings.BackgroundColor, while the hiding ForeColor
            // property below stores the separate text color that OnPaint uses.
            base.ForeColor = CommonSettings.BackgroundColor;
            
            ForeColor = System.Drawing.Color.FromArgb(Me.Resource.Hex("WizardControlBarButtonColor"));
            
            DisabledForeColor = System.Drawing.Color.FromArgb(Me.Resource.Hex("WizardControlBarDisabledButtonColor"));

            Font = new Font(Me.Resource.String("WizardControlBarButtonFontFamily"),Me.Resource.Float("WizardControlBarButtonFontSize"),FontStyle.Regular);

            minWidth = Me.Resource.Int("WizardControlBarButtonWidth");
            Height = Me.Resource.Int("WizardControlBarButtonHeight");
            Width = minWidth;

            // 1 maps to Far, 2 to Near and anything else to Center. If reading the resource
            // throws, vAlignment keeps whatever value it already had.
            try
                {
                switch (Me.Resource.Int("QButtonTextVerticalAlignment"))
                    {
                    case 1:
                        vAlignment = StringAlignment.Far;
                        break;
                    case 2:
                        vAlignment = StringAlignment.Near;
                        break;
                    default:
                        vAlignment = StringAlignment.Center;
                        break;
                    }
                    }
            catch
                {
                }


            // Load button images
            if (qBtnImg != null)
                {
                // All five bitmaps must be present; if any is null, the button falls back to
                // sub-image mode and shows the title as text.
                if (qBtnImg.qButtonResting != null 
                    && qBtnImg.qButtonHovered != null
                    && qBtnImg.qButtonPressed != null
                    && qBtnImg.qButtonDisabled != null
                    && qBtnImg.qButtonFocused != null)
                    {
                    qButtonResting  = qBtnImg.qButtonResting;
                    qButtonHovered = qBtnImg.qButtonHovered;
                    qButtonPressed = qBtnImg.qButtonPressed;
                    qButtonDisabled = qBtnImg.qButtonDisabled;
                    qButtonFocused = qBtnImg.qButtonFocused;
                    noSubImageList = true;
                    }
                else
                    {
                    // Text is set only here; in whole-bitmap mode the title ends up only in Name.
                    Text = title;
                    subImages = qBtnImg.DefaultImages;
                    noSubImageList = false;

                    // Make sure button does not get too small and the text fit
                    this.MinimumSize = new Size(this.Width, this.Height);
                    // The width may grow to five times the resource width, while the height stays
                    // fixed at the resource height.
                    this.MaximumSize = new Size(5 * this.Width, this.Height);
                    using (Graphics graphs = this.CreateGraphics())
                        {
                        SizeF size = graphs.MeasureString(Text, Font);
                        // Widens to fit the text. For example, with a width of 80 and text
                        // measuring 93.4, the result is 93 + 10 = 103.
                        this.Width = System.Math.Max(this.Width, (int)size.Width + BTN_MARGIN);
                        }
                        this.AutoSize = true;
                    }
                } // end IF
            // Painting and mouse-leave are hooked as event handlers, not overrides, so they run
            // alongside the base handling.
            Paint += new PaintEventHandler(OnPaint);
            MouseLeave += new EventHandler(OnMouseLeave);
            } // end ctor

        private void DrawImage(Graphics g, int xPos)
            {
            // Centers the image in the height left below VerticalDisplacement, clamped at 0. For
            // example, height 30, displacement 4 and image 16 give 4 + (30 − 4 − 16) / 2 = 9.
            int yPos = Math.Max(0, VerticalDisplacement + (this.ClientRectangle.Height - VerticalDisplacement - this.Image.Height) / 2);

            g.DrawImage(this.Image, xPos,
                yPos);
            } // end DrawImage()

        private void DrawText(Graphics g, RectangleF drawRect, Color color)
            {
            // Set the alignment and format options
            StringFormat format;
            // Text is always centered horizontally; vertical placement follows the shared
            // vAlignment.
            format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = vAlignment };

            // Show keyboard hot keys and cues when needed
            if (this.ShowKeyboardCues)
                format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            else
                format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;

            
            // Draw the Text
            using (SolidBrush brush = new SolidBrush(color))
                g.DrawString(this.Text, this.Font, brush, drawRect, format);
            format.Dispose();
            } // end DrawText()

        // Overriden methods
        protected override void OnMouseDown(MouseEventArgs mevent)
            {
            // The flag is set and the button repainted at once, so the pressed bitmap shows before
            // the base raises MouseDown.
            isPressed = true;
            Refresh();
            base.OnMouseDown(mevent);
            } // end OnMouseDown()

        protected override void OnMouseEnter(EventArgs e)
            {
            isHovered = true;
            Refresh();
            base.OnMouseEnter(e);
            } // end OnMouseEnter()

        /// <summary>
        /// Clears both flags without requesting a repaint, so the change shows at the next paint.
        /// </summary>
        private void OnMouseLeave(Object obj, EventArgs ea)
            {
            isHovered = false;
            isPressed = false;
            } // end OnMouseLeave()

        protected override void OnMouseUp(MouseEventArgs ea)
            {
            // Clearing the flag and repainting returns the button to its hovered or resting
            // bitmap.
            isPressed = false;
            Refresh();
            base.OnMouseUp(ea);
            } // end OnMouseUp()

        private void OnPaint(Object sender, PaintEventArgs pevent)
            {
            // The parent's background is painted first so transparent parts of the bitmaps show
            // what lies behind.
            base.OnPaintBackground(pevent); // for non-rectangular backgrounds

            Color color;    // text color

            #region "select image and text color"
            // Precedence is pressed, then hovered, then focused, then resting. A default button
            // that is not focused uses the focused bitmap.
            if (noSubImageList)
                {
                if (Enabled)
                    {
                    color = foreColor;
                    // Determine which Background Image to use
                    if (isPressed)
                        BackgroundImage = qButtonPressed;
                    else if (isHovered)
                        BackgroundImage = qButtonHovered;
                    else if (Focused)
                        BackgroundImage = qButtonFocused;
                    else if (!IsDefault)
                        BackgroundImage = qButtonResting;
                    else
                        BackgroundImage = qButtonFocused;
                    }
                else
                    {
                    color = disabledForeColor;
                    BackgroundImage = qButtonDisabled;
                    }
                }
            else
                {
                if (Enabled)
                    {
                    color = foreColor;
                    // Determine which Background Image to use
                    if (isPressed)
                        backGroundImageList = subImages.qButtonPressed;
                    else if (isHovered)
                        backGroundImageList = subImages.qButtonHovered;
                    else if (Focused)
                        backGroundImageList = subImages.qButtonFocused;
                    else if (!IsDefault)
                        backGroundImageList = subImages.qButtonResting;
                    else
                        backGroundImageList = subImages.qButtonFocused;

                    }
                else
                    {
                    color = disabledForeColor;
                    backGroundImageList = subImages.qButtonDisabled;
                    }
                } // end IF

            #endregion

            // Draw the Background Image
            Graphics graphs = pevent.Graphics;

            // draw the normal bitmap
            if (noSubImageList)
                {
                // The chosen whole bitmap is stretched to the full button size.
                graphs.DrawImage(this.BackgroundImage, 0,0,this.Width,this.Height); 
                }
            else if (backGroundImageList != null)
                {
                // draw the LeftImage
                Image leftImage = backGroundImageList[0];
                // The fill piece is tiled between the end pieces at the left piece's height. For
                // example, width 120 with 8-pixel ends fills x = 8 to 112.
                Image fillImage = backGroundImageList[1];
                Image rightImage = backGroundImageList[2];

                if (leftImage != null && fillImage != null && rightImage != null)
                    {
                    graphs.DrawImage(leftImage, 0, 0, leftImage.Width, leftImage.Height);
                    // draw the FillImage

	                using (TextureBrush fillBrush = new TextureBrush(fillImage, System.Drawing.Drawing2D.WrapMode.Tile))
	                    graphs.FillRectangle( fillBrush,
                        new System.Drawing.Rectangle(leftImage.Width, 0,this.Width - leftImage.Width - rightImage.Width,leftImage.Height));
                    // draw the RightImage
                    graphs.DrawImage(rightImage, this.Width - rightImage.Width, 0, rightImage.Width, rightImage.Height);
                    }

                } // end IF
            #region "draw button img and/or text"
            // With no Image, the text spans the whole client area; with an Image but empty text,
            // the image is centered horizontally.
            if (this.Image == null)
                DrawText(graphs, this.ClientRectangle, color);
            else if (this.Text == null || this.Text == String.Empty)
                DrawImage(graphs, (this.ClientRectangle.Width - this.Image.Width) / 2);
            else
                {
                int txtX;
                switch (this.TextImageRelation)
                    {
                    case TextImageRelation.Overlay:
                        DrawImage(graphs, (this.ClientRectangle.Width - this.Image.Width) / 2);
                        DrawText(graphs, this.ClientRectangle, color);
                        break;
                    case TextImageRelation.TextBeforeImage:
                        // The image sits at the right edge, and the text takes the rest. For
                        // example, width 120 and image 16 give txtX = 21, text 0 to 99, and image
                        // at x = 99.
                        txtX = IMG_MARGIN + this.Image.Width;
                        DrawText(graphs, new Rectangle(0, this.ClientRectangle.Y + VerticalDisplacement, this.ClientRectangle.Width - txtX, this.ClientRectangle.Height - VerticalDisplacement), color);
                        DrawImage(graphs, this.ClientRectangle.Width - txtX);
                        break;
                    default:
                        // Any other relation puts the image at x = 5 and the text from image width
                        // + 5 to the right edge.
                        DrawImage(graphs, IMG_MARGIN);
                        txtX = IMG_MARGIN + this.Image.Width;
                        DrawText(graphs, new Rectangle(txtX, this.ClientRectangle.Y + VerticalDisplacement, this.ClientRectangle.Width - txtX, this.ClientRectangle.Height - VerticalDisplacement), color);
                        break;
                    }
                    }
            #endregion
            } // end OnPaint()

        // overriden properties
        protected override bool ShowFocusCues
            {
            get
                {
                // Focus is shown only through the focused bitmap, never by a dotted rectangle.
                return false;
                }
            }   // end ShowFocusCues{}

        // properties
        public Color DisabledForeColor
            {
            get
                {
                return disabledForeColor;
                }
            set
                {
                disabledForeColor = value;
                }
            } // end DisabledForeColor{}

        /// <summary>
        /// Hides Button.ForeColor: it only stores the color OnPaint uses, so code reading ForeColor
        /// through a Control reference gets the base value instead.
        /// </summary>
        public new Color ForeColor
            {
            get
                {
                return foreColor;
                }
            set
                {
                foreColor = value;
                }
            } // end ForeColor{}

        /// <summary>
        /// Setting this changes the look only at the next paint.
        /// </summary>
        public bool IsHovered
            {
            get
                {
                return isHovered;
                }
            set
                {
                isHovered = value;
                }
            } // end IsHovered{}

        public bool IsPressed
            {
            get
                {
                return isPressed;
                }
            set
                {
                isPressed = value;
                }
            } // end IsPressed{}

        public int Margins
            {
            get
                {
                return margin;
                }
            set
                {
                margin = value;
                }
            } // end Margins{}
        }
    }
