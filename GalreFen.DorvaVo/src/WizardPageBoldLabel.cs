using System.Drawing;
using System.Windows.Forms;

namespace GalreFen.DorvaVo
{
    public class WizardPageBoldLabel : Label
    {
        /// <summary>
        /// Create a wizard page bold label. 
        /// </summary>
        public WizardPageBoldLabel()
            : this(null)
        {
            // 38251. When the cursor is over one or more of these labels, the CPU spins like a dervish.
            // This attempts to mitigate that problem.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
        }

        /// <summary>
        /// Show a description of a step in a wizard page. 
        /// </summary>
        /// <param name="text">The text to display next to the header.</param>
        public WizardPageBoldLabel(string text)
        {
            Text = text;
            TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            base.BackColor = Color.Transparent;
            base.ForeColor = CommonSettings.WizardBoldLabelColor;
            this.Font = CommonSettings.WizardBoldLabelFont;

            // 38251. When the cursor is over one or more of these labels, the CPU spins like a dervish.
            // This attempts to mitigate that problem.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
        }
        
        /// <summary>
        /// The control which will be given the focus in a key activation
        /// </summary>
        public Control AccessKeyTarget;

        protected override bool ProcessMnemonic(char charCode)
        {
            if (!UseMnemonic || AccessKeyTarget == null || !AccessKeyTarget.CanSelect || !Control.IsMnemonic(charCode, Text))
            {
                return base.ProcessMnemonic(charCode);
            }
            Button button = AccessKeyTarget as Button;
            if (button != null)
            {
                button.PerformClick();
            }
            else
            {
                AccessKeyTarget.Select();
            }
            return true;
        }
    }
}
