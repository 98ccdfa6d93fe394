/*
 * Shows a finger's enrolment state as a nail image: the safe image for Safe, the amputated image
 * for either Bandaged or Amputated, and no image for any other status.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuataNor.Galvenix.Wave
{
    internal class FingerNailEnrolled : PictureBox
    {
        public Image ImageSafe { get; set; }
        public Image ImageAmputated { get; set; }
        public void SetCurrentImage(Finger finger)
        {
            if (finger.FingerStatus == FingerStatus.Safe)
            {
                BackgroundImage = ImageSafe;
            }
            else if (finger.FingerStatus == FingerStatus.Bandaged || finger.FingerStatus == FingerStatus.Amputated)
            {
                BackgroundImage = ImageAmputated;
            }
            else 
            {
                BackgroundImage = null;
            }
           

        }

    }
}
