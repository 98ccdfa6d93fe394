/*
 * Shows either the bandage image or nothing, so the picture itself serves as the bandaged flag:
 * SetCurrentImage loads it from a finger's status, ChangeImage toggles it, and IsBandaged reads it
 * back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuataNor.Galvenix.Wave
{
    internal class FingerBandaged : PictureBox
    {
        public Image ImageBandaged { get; set; }
        public void SetCurrentImage(Finger finger)
        {
            if (finger.FingerStatus == FingerStatus.Bandaged)
            {
                BackgroundImage = ImageBandaged;
            }
            else
            {
                BackgroundImage = null;
            }
        }
        public void ChangeImage()
        {
            if (BackgroundImage == null)
            {
                BackgroundImage = ImageBandaged;
            }
            else
            {
                BackgroundImage = null;
            }
        }
        public void Clear()
        {
            BackgroundImage = null;
        }
        public Boolean IsBandaged
        {
            get
            {
                // The check compares references, so the box stops reading as bandaged if
                // ImageBandaged is reassigned while the old image is shown.
                return (BackgroundImage != null) && (BackgroundImage == ImageBandaged);
            }
        }
    }
}
