/*
 * Sets up a transparent PictureBox, sized from CommonSettings, that shows
 * "WizardHelpIconImage.png" from Me.Resource centered and unscaled.
 */
using System.Windows.Forms;

namespace GalreFen.DorvaVo
    {
    public class WizardPageStatePictureBox : PictureBox
        {
        public WizardPageStatePictureBox()
            {

            BackColor = System.Drawing.Color.Transparent;
            Width = CommonSettings.WizardPageStateIconWidth;
            Height = CommonSettings.WizardPageStateIconHeight;
            Image = Me.Resource.Image("WizardHelpIconImage.png");
            SizeMode = PictureBoxSizeMode.CenterImage;
            BackColor = System.Drawing.Color.Transparent;
            }
        }
    }
