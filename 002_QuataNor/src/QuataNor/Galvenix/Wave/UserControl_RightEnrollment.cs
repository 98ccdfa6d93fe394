/*
 * Runs the right hand's enrollment when its page is shown and reports the outcome. ActivateControl
 * resets the right hand with BeforeEnrolRightHand, draws its fingers, then starts
 * backgroundWorker1. DoWork, off the UI thread, builds a User_DB_record from RightHandEnrolled and
 * calls Global.Service.EnrollWaveFormInternal, leaving the reply in _reply, or null on a false
 * return or an exception. RunWorkerCompleted, raised on the thread that started the worker, either
 * stores each returned template in RightHandEnrolled or resets the hand again, then raises
 * OnEnrollmentDone.
 */
using System;
using System.Windows.Forms;
using QuataNor.Galvenix.Wave;
using QuataNor.Properties;

namespace QuataNor.Galvenix.Wave
{
	internal class UserControl_RightEnrollment : UserControl_Base
	{
		/// <summary>
		/// Written only in DoWork and read in RunWorkerCompleted; null means the enrollment failed.
		/// </summary>
		private Biofinger_enroll_operation_reply _reply = null;

		public event EnrollmentDone OnEnrollmentDone;
		public delegate void EnrollmentDone(bool bSuccess);

		public UserControl_RightEnrollment()
			: base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// RunWorkerAsync throws InvalidOperationException if the worker is still busy, so the page
		/// must not be activated again before the previous run completes.
		/// </summary>
		public override void ActivateControl(bool bPrevious)
		{
			// Must run before the images are set, since they read RightHandSetting for each finger.
			Global.EnrollmentData.BeforeEnrolRightHand();

			// update nails and bandages
			pinkyNail.SetCurrentImage(Global.EnrollmentData.RightHandSetting.Pinky);
			ringNail.SetCurrentImage(Global.EnrollmentData.RightHandSetting.Ring);
			middleNail.SetCurrentImage(Global.EnrollmentData.RightHandSetting.Middle);
			indexNail.SetCurrentImage(Global.EnrollmentData.RightHandSetting.Index);

			pinkyBandage.SetCurrentImage(Global.EnrollmentData.RightHandSetting.Pinky);
			ringBandage.SetCurrentImage(Global.EnrollmentData.RightHandSetting.Ring);
			middleBandage.SetCurrentImage(Global.EnrollmentData.RightHandSetting.Middle);
			indexBandage.SetCurrentImage(Global.EnrollmentData.RightHandSetting.Index);

			// start enrolling right hand
			backgroundWorker1.RunWorkerAsync();
		}

		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs args)
		{
			Global.EnrollmentData.UpdateStatusEnrolRightHand();

			// Clears a reply left from an earlier run so every failure path below ends with null.
			_reply = null;
			// record enrollment data within user DB record
			User_DB_record userDBRecord = new User_DB_record();
			Global.EnrollmentData.RightHandEnrolled.PrepareEnrollmentData(userDBRecord);
			try
			{
				bool bReply;
				string strError;
				bReply = Global.Service.EnrollWaveFormInternal(out _reply, out strError, userDBRecord, Global.TimeoutInSecond, Global.AcquisitionThreshold, Global.QuickEnrolment);
				// A false return discards whatever reply the out parameter received.
				if (!bReply)
				{
					_reply = null;
				}
			}
			catch (Exception e)
			{
				string strError = e.Message;
				// An exception becomes a null reply, which the completion handler treats as
				// failure.
				_reply = null;
			}

			userDBRecord = null;
		}


		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Any missing part of the reply, or an empty template list, resets the right hand to
			// its state before enrolment instead of keeping partial templates.
			bool bSuccess = !(_reply == null || _reply.Final_result == null || _reply.Final_result.Fp_templates == null || _reply.Final_result.Fp_templates.Count < 1);
			if (!bSuccess)
			{
				Global.EnrollmentData.BeforeEnrolRightHand();
			}
			else
			{
				// update template
				foreach (User_templates template in _reply.Final_result.Fp_templates)
				{
					// Each template is stored under its own Template_number.
					Global.EnrollmentData.RightHandEnrolled.SetTemplate(template.Template_number, template.Template_data);
				}
			}

			if (OnEnrollmentDone != null)
			{
				// The workflow is told whether the step succeeded; a failed enrolment reset the hand
				// above.
				OnEnrollmentDone(bSuccess);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The finger controls have no Click handlers here, so this page only displays.
		/// </summary>
		void InitializeComponent()
		{
			this.panel2 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pinkyBandage = new QuataNor.Galvenix.Wave.FingerBandaged();
			this.ringBandage = new QuataNor.Galvenix.Wave.FingerBandaged();
			this.middleBandage = new QuataNor.Galvenix.Wave.FingerBandaged();
			this.indexBandage = new QuataNor.Galvenix.Wave.FingerBandaged();
			this.indexNail = new QuataNor.Galvenix.Wave.FingerNailEnrolled();
			this.middleNail = new QuataNor.Galvenix.Wave.FingerNailEnrolled();
			this.ringNail = new QuataNor.Galvenix.Wave.FingerNailEnrolled();
			this.pinkyNail = new QuataNor.Galvenix.Wave.FingerNailEnrolled();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pinkyBandage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ringBandage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.middleBandage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.indexBandage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.indexNail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.middleNail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ringNail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pinkyNail)).BeginInit();
			this.SuspendLayout();
			// 
			// labelCaption
			// 
			this.labelCaption.Text = "Right hand enrollment";
			// 
			// panel2
			// 
			this.panel2.BackgroundImage = global::QuataNor.Properties.Resources.GreyBox;
			this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel2.Controls.Add(this.label2);
			this.panel2.Location = new System.Drawing.Point(8, 275);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(286, 100);
			this.panel2.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label2.Location = new System.Drawing.Point(18, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(245, 67);
			this.label2.TabIndex = 0;
			this.label2.Text = "Enrollment in progress...";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BackgroundImage = global::QuataNor.Properties.Resources.RightClean;
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel1.Controls.Add(this.pinkyBandage);
			this.panel1.Controls.Add(this.ringBandage);
			this.panel1.Controls.Add(this.middleBandage);
			this.panel1.Controls.Add(this.indexBandage);
			this.panel1.Controls.Add(this.indexNail);
			this.panel1.Controls.Add(this.middleNail);
			this.panel1.Controls.Add(this.ringNail);
			this.panel1.Controls.Add(this.pinkyNail);
			this.panel1.Location = new System.Drawing.Point(60, 75);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(189, 187);
			this.panel1.TabIndex = 2;
			// 
			// pinkyBandage
			// 
			this.pinkyBandage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pinkyBandage.ImageBandaged = global::QuataNor.Properties.Resources.RightPinkyBandage;
			this.pinkyBandage.Location = new System.Drawing.Point(128, 83);
			this.pinkyBandage.Name = "pinkyBandage";
			this.pinkyBandage.Size = new System.Drawing.Size(27, 30);
			this.pinkyBandage.TabIndex = 15;
			this.pinkyBandage.TabStop = false;
			// 
			// ringBandage
			// 
			this.ringBandage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ringBandage.ImageBandaged = global::QuataNor.Properties.Resources.RightRingBandage;
			this.ringBandage.Location = new System.Drawing.Point(115, 61);
			this.ringBandage.Name = "ringBandage";
			this.ringBandage.Size = new System.Drawing.Size(22, 29);
			this.ringBandage.TabIndex = 14;
			this.ringBandage.TabStop = false;
			// 
			// middleBandage
			// 
			this.middleBandage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.middleBandage.ImageBandaged = global::QuataNor.Properties.Resources.RightMiddleBandage;
			this.middleBandage.Location = new System.Drawing.Point(92, 58);
			this.middleBandage.Name = "middleBandage";
			this.middleBandage.Size = new System.Drawing.Size(17, 27);
			this.middleBandage.TabIndex = 13;
			this.middleBandage.TabStop = false;
			// 
			// indexBandage
			// 
			this.indexBandage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.indexBandage.ImageBandaged = global::QuataNor.Properties.Resources.RightIndexBandage;
			this.indexBandage.Location = new System.Drawing.Point(63, 58);
			this.indexBandage.Name = "indexBandage";
			this.indexBandage.Size = new System.Drawing.Size(22, 28);
			this.indexBandage.TabIndex = 12;
			this.indexBandage.TabStop = false;
			// 
			// indexNail
			// 
			this.indexNail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.indexNail.ImageAmputated = global::QuataNor.Properties.Resources.RightIndexRed;
			this.indexNail.ImageSafe = global::QuataNor.Properties.Resources.RightIndexGreen;
			this.indexNail.Location = new System.Drawing.Point(50, 6);
			this.indexNail.Name = "indexNail";
			this.indexNail.Size = new System.Drawing.Size(27, 30);
			this.indexNail.TabIndex = 11;
			this.indexNail.TabStop = false;
			// 
			// middleNail
			// 
			this.middleNail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.middleNail.ImageAmputated = global::QuataNor.Properties.Resources.RightMiddleRed;
			this.middleNail.ImageSafe = global::QuataNor.Properties.Resources.RightMiddleGreen;
			this.middleNail.Location = new System.Drawing.Point(90, -1);
			this.middleNail.Name = "middleNail";
			this.middleNail.Size = new System.Drawing.Size(27, 29);
			this.middleNail.TabIndex = 10;
			this.middleNail.TabStop = false;
			// 
			// ringNail
			// 
			this.ringNail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ringNail.ImageAmputated = global::QuataNor.Properties.Resources.RightRingRed;
			this.ringNail.ImageSafe = global::QuataNor.Properties.Resources.RightRingGreen;
			this.ringNail.Location = new System.Drawing.Point(128, 17);
			this.ringNail.Name = "ringNail";
			this.ringNail.Size = new System.Drawing.Size(27, 30);
			this.ringNail.TabIndex = 9;
			this.ringNail.TabStop = false;
			// 
			// pinkyNail
			// 
			this.pinkyNail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pinkyNail.ImageAmputated = global::QuataNor.Properties.Resources.RightPinkyRed;
			this.pinkyNail.ImageSafe = global::QuataNor.Properties.Resources.RightPinkyGreen;
			this.pinkyNail.Location = new System.Drawing.Point(151, 49);
			this.pinkyNail.Name = "pinkyNail";
			this.pinkyNail.Size = new System.Drawing.Size(28, 30);
			this.pinkyNail.TabIndex = 8;
			this.pinkyNail.TabStop = false;
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// UserControl_RightEnrollment
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "UserControl_RightEnrollment";
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.panel2, 0);
			this.Controls.SetChildIndex(this.labelCaption, 0);
			this.Controls.SetChildIndex(this.labelLineTop1, 0);
			this.Controls.SetChildIndex(this.labelLineTop2, 0);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pinkyBandage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ringBandage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.middleBandage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.indexBandage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.indexNail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.middleNail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ringNail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pinkyNail)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private FingerBandaged pinkyBandage;
		private FingerBandaged ringBandage;
		private FingerBandaged middleBandage;
		private FingerBandaged indexBandage;
		private FingerNailEnrolled indexNail;
		private FingerNailEnrolled middleNail;
		private FingerNailEnrolled ringNail;
		private FingerNailEnrolled pinkyNail;
	}
}
