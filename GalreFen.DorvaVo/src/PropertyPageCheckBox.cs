/*
 * A borderless, flat check box for property pages, styled and placed once in its constructor, with
 * its colour, font and left margin all taken from CommonSettings.
 */
using System;
using System.Windows.Forms;

namespace GalreFen.DorvaVo
{
    public class PropertyPageCheckBox : CheckBox
    {
        /// <summary>
        /// Chains to the text constructor with an empty caption, so the same styling still runs.
        /// </summary>
        public PropertyPageCheckBox() : this(String.Empty)
        {
        }



        public PropertyPageCheckBox(String text){
            this.Text = text;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.ForeColor = CommonSettings.WizardFieldLabelColor;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Font = CommonSettings.PropertyPageStdEditableFieldDataFont;
            this.Left = CommonSettings.PropertyPageStdTabControlInternalHorizMargin;
            this.TabStop = true;
        }
    }
}
