/*
 * Stores a finger's setting in the nail image it shows. SetCurrentImage and the FingerStatus
 * setter load the image from a status, ChangeImage flips it between safe and amputated, and the
 * getter maps the image back to a status. Bandaged and Amputated share one image, so the two
 * cannot be told apart once stored.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuataNor.Galvenix.Wave
{
    internal class FingerNailSettings : PictureBox
    {
        public Image ImageSafe { get; set; }
        public Image ImageAmputated { get; set; }
        public void SetCurrentImage(Finger finger)
        {
            if (finger.FingerStatus == FingerStatus.Safe)
            {
                BackgroundImage = ImageSafe;
            }
            else if ((finger.FingerStatus == FingerStatus.Amputated) || (finger.FingerStatus == FingerStatus.Bandaged))
            {
                BackgroundImage = ImageAmputated;
            }
            else
            {
                BackgroundImage = null;
            }

        }
        public FingerStatus FingerStatus
        {
            get
            {
                if (BackgroundImage == null)
                {
                    return FingerStatus.None;
                }
                else if (BackgroundImage == ImageSafe)
                {
                    return FingerStatus.Safe;
                }
                else
                {
                    // Any image that is neither null nor ImageSafe reads as Amputated, so Bandaged
                    // written through the setter comes back as Amputated.
                    return FingerStatus.Amputated;
                }
            }
            set
            {
                if (value == FingerStatus.Amputated || value == FingerStatus.Bandaged)
                {
                    BackgroundImage = ImageAmputated;
                }
                else if (value == FingerStatus.Safe)
                {
                    BackgroundImage = ImageSafe;
                }
                else
                {
                    BackgroundImage = null;
                }

            }
        }
        public void ChangeImage()
        {
            // A blank box (status None) toggles to Safe, so toggling alone never returns it to
            // None.
            if ((BackgroundImage == null) || (BackgroundImage == ImageAmputated))
            {
                BackgroundImage = ImageSafe;
            }
            else
            {
                BackgroundImage = ImageAmputated;
            }
        }
    }
}
