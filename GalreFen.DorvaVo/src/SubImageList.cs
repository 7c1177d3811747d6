using System.Drawing;

namespace GalreFen.DorvaVo
{
    /// <summary>
    /// 
    /// Custom QWidget Control Class - SubImageList
    /// 
    /// </summary>
    public class SubImageList
    {
        /// <summary>
        /// Number of parts for the button
        /// </summary>
        private const int PARTS = 3;

        /// <summary>
        /// Images for QActionButton and QActionLink:
        /// </summary>
        public Bitmap[] qButtonDisabled = new Bitmap[PARTS];
        public Bitmap[] qButtonFocused = new Bitmap[PARTS];
        public Bitmap[] qButtonHovered = new Bitmap[PARTS];
        public Bitmap[] qButtonPressed = new Bitmap[PARTS];
        public Bitmap[] qButtonResting = new Bitmap[PARTS];
    }
}
