/*
 * Gathers fifteen button images into one SubImageList, giving a left, centre and right piece for
 * each of five button states. The parameterless constructor loads the images by file name and
 * passes them to the main constructor. The main constructor casts each image to Bitmap and stores
 * it by state and position. DefaultImages then hands back that same list.
 */
using System.Drawing;

namespace GalreFen.DorvaVo
{
    public class QButtonImgSet
    {
        /// <summary>
        /// Filled once in the constructor and only read back through DefaultImages.
        /// </summary>
        private SubImageList defaultImages;

        public Bitmap qButtonDisabled;
        public Bitmap qButtonFocused;
        public Bitmap qButtonHovered;
        public Bitmap qButtonPressed;
        public Bitmap qButtonResting;

        /// <summary>
        /// Passes the images from Me.Resource.Image in the exact order the main constructor
        /// expects: rest, hover, pressed, disabled, then focused, each as left, centre, right.
        /// </summary>
        public QButtonImgSet() : this(Me.Resource.Image("btn_rest_lft.png"), Me.Resource.Image("btn_rest_bg.png"), Me.Resource.Image("btn_rest_rt.png"), Me.Resource.Image("btn_hover_lft.png"), Me.Resource.Image("btn_hover_bg.png"), Me.Resource.Image("btn_hover_rt.png"), Me.Resource.Image("btn_pressed_lft.png"), Me.Resource.Image("btn_pressed_bg.png"), Me.Resource.Image("btn_pressed_rt.png"), Me.Resource.Image("btn_disabled_lft.png"), Me.Resource.Image("btn_disabled_bg.png"), Me.Resource.Image("btn_disabled_rt.png"), Me.Resource.Image("btn_focused_lft.png"), Me.Resource.Image("btn_focused_bg.png"), Me.Resource.Image("btn_focused_rt.png"))
        {
        }

        public QButtonImgSet(Image rest_Left, Image rest_Center, Image rest_Right, Image hover_Left, Image hover_Center, Image hover_Right, Image pressed_Left, Image pressed_Center, Image pressed_Right, Image disabled_Left, Image disabled_Center, Image disabled_Right, Image focused_Left, Image focused_Center, Image focused_Right)
        {
            // Index 0 holds the left piece, 1 the centre and 2 the right, so each state array
            // needs at least three slots. An image that is not a Bitmap makes its cast throw
            // InvalidCastException, while a null image is stored as null.
            defaultImages = new SubImageList();
            defaultImages.qButtonResting[0] = (Bitmap) rest_Left;
            defaultImages.qButtonResting[1] = (Bitmap) rest_Center;
            defaultImages.qButtonResting[2] = (Bitmap) rest_Right;

            defaultImages.qButtonHovered[0] = (Bitmap) hover_Left;
            defaultImages.qButtonHovered[1] = (Bitmap) hover_Center;
            defaultImages.qButtonHovered[2] = (Bitmap) hover_Right;

            defaultImages.qButtonPressed[0] = (Bitmap) pressed_Left;
            defaultImages.qButtonPressed[1] = (Bitmap) pressed_Center;
            defaultImages.qButtonPressed[2] = (Bitmap) pressed_Right;

            defaultImages.qButtonDisabled[0] = (Bitmap) disabled_Left;
            defaultImages.qButtonDisabled[1] = (Bitmap) disabled_Center;
            defaultImages.qButtonDisabled[2] = (Bitmap) disabled_Right;

            defaultImages.qButtonFocused[0] = (Bitmap) focused_Left;
            defaultImages.qButtonFocused[1] = (Bitmap) focused_Center;
            defaultImages.qButtonFocused[2] = (Bitmap) focused_Right;

        }

        public SubImageList DefaultImages
        {
            get
            {
                return defaultImages;
            }
        }
    }
}
