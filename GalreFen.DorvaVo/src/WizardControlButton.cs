namespace GalreFen.DorvaVo
    {
    /// <summary>
    /// A standard for wiazerd like control buttons
    /// </summary>
    public class WizardControlButton : QButton
        {
        /// <summary>
        /// a standard for wiazerd like control buttons
        /// </summary>
        /// <param name="title">the text on the button</param>
        public WizardControlButton(string title)
            : base(title)
            {
            Margins = Me.Resource.Int("WizardControlBarButtonMargin");
            Anchor = System.Windows.Forms.AnchorStyles.Right;
            }
        }
    }
