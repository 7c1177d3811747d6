/*
 * A transparent label for wizard field captions, with its text centred vertically and aligned
 * left, and its colour and font taken from CommonSettings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GalreFen.DorvaVo
{
    public class WizardPageFieldLabel : Label
    {
    #region Constructors
        public WizardPageFieldLabel() : this(null){
        }

        public WizardPageFieldLabel(String text){
            // With mnemonics off, an ampersand in the caption shows as itself instead of marking
            // an access key.
            this.UseMnemonic = false;
            this.Text = text;
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.BackColor = Color.Transparent;
            this.ForeColor = CommonSettings.WizardFieldLabelColor;
            this.Font = CommonSettings.WizardFieldLabelFont;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
        }
    #endregion
    }
}
