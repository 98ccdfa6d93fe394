/*
 * Shows the enrollment state of both hands and passes button clicks on to whoever subscribed. Each
 * time ActivateControl runs, it reads Global.EnrollmentData and colours each Enrol button green if
 * that hand is enrolled and orange if not. It also passes each finger's value to that finger's
 * nail and bandage pictures, and shows OK only when at least one hand is enrolled. The click
 * handlers raise OnEnrolLeft, OnEnrolRight, OnCancel or OnOK. The hover handlers change the
 * cursor.
 */
using QuataNor.Galvenix.Wave;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuataNor.Galvenix.Wave
{
    internal partial class UserControl_Main : UserControl_Base
    {
        /// <summary>
        /// Raised when the left Enrol button is clicked; like the other three events here, it
        /// carries no arguments.
        /// </summary>
        public event EnrolLeft OnEnrolLeft;
        public delegate void EnrolLeft();

        public event EnrolRight OnEnrolRight;
        public delegate void EnrolRight();

        public event Cancel OnCancel;
        public delegate void Cancel();

        public event OK OnOK;
        public delegate void OK();

        /// <summary>
        /// InitializeComponent builds the two hand panels of nail and bandage pictures and wires
        /// each button's Click, MouseEnter and MouseLeave to the handlers below.
        /// </summary>
        public UserControl_Main() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// bPrevious is not read here; each call redraws from Global.EnrollmentData, so enrollment
        /// changed elsewhere shows up the next time this control is activated.
        /// </summary>
        public override void ActivateControl(bool bPrevious)
        {
            //// Enrollment Status Buttons
            buttonEnrolLeft.BackColor = (Global.EnrollmentData.LeftHandEnrolled.IsEnrolled ? Color.Green : Color.Orange);

            // Each finger value goes to both its nail picture and its bandage picture, so the two
            // layers for one finger are always set from the same value.
            pinkyLeftNail.SetCurrentImage(Global.EnrollmentData.LeftHandEnrolled.Pinky);
            ringLeftNail.SetCurrentImage(Global.EnrollmentData.LeftHandEnrolled.Ring);
            middleLeftNail.SetCurrentImage(Global.EnrollmentData.LeftHandEnrolled.Middle);
            indexLeftNail.SetCurrentImage(Global.EnrollmentData.LeftHandEnrolled.Index);

            pinkyLeftBandage.SetCurrentImage(Global.EnrollmentData.LeftHandEnrolled.Pinky);
            ringLeftBandage.SetCurrentImage(Global.EnrollmentData.LeftHandEnrolled.Ring);
            middleLeftBandage.SetCurrentImage(Global.EnrollmentData.LeftHandEnrolled.Middle);
            indexLeftBandage.SetCurrentImage(Global.EnrollmentData.LeftHandEnrolled.Index);

            //// Right Hand
            buttonEnrolRight.BackColor = (Global.EnrollmentData.RightHandEnrolled.IsEnrolled ? Color.Green : Color.Orange);

            // Mirrors the left-hand block above, reading RightHandEnrolled instead.
            pinkyRightNail.SetCurrentImage(Global.EnrollmentData.RightHandEnrolled.Pinky);
            ringRightNail.SetCurrentImage(Global.EnrollmentData.RightHandEnrolled.Ring);
            middleRightNail.SetCurrentImage(Global.EnrollmentData.RightHandEnrolled.Middle);
            indexRightNail.SetCurrentImage(Global.EnrollmentData.RightHandEnrolled.Index);

            pinkyRightBandage.SetCurrentImage(Global.EnrollmentData.RightHandEnrolled.Pinky);
            ringRightBandage.SetCurrentImage(Global.EnrollmentData.RightHandEnrolled.Ring);
            middleRightBandage.SetCurrentImage(Global.EnrollmentData.RightHandEnrolled.Middle);
            indexRightBandage.SetCurrentImage(Global.EnrollmentData.RightHandEnrolled.Index);

            //// Show/Hide Buttons
            buttonOK.Visible = Global.EnrollmentData.LeftHandEnrolled.IsEnrolled | Global.EnrollmentData.RightHandEnrolled.IsEnrolled;
        }

        /// <summary>
        /// The cursor is set on the whole user control, not on the button; the matching MouseLeave
        /// handler restores the default. All four buttons use this same pair.
        /// </summary>
        private void buttonEnrolLeft_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void buttonEnrolLeft_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void buttonEnrolRight_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void buttonEnrolRight_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void buttonOK_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void buttonOK_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void buttonCancel_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void buttonCancel_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void buttonEnrolLeft_Click(object sender, EventArgs e)
        {
            // Without this null check, a click with no subscriber would throw a
            // NullReferenceException; with it, the click does nothing.
            if (OnEnrolLeft != null)
            {
                OnEnrolLeft();
            }
        }

        private void buttonEnrolRight_Click(object sender, EventArgs e)
        {
            if (OnEnrolRight != null)
            {
                OnEnrolRight();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (OnCancel != null)
            {
                OnCancel();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (OnOK != null)
            {
                OnOK();
            }
        }
    }
}
