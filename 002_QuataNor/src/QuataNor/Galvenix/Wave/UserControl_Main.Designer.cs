using QuataNor.Properties;
namespace QuataNor.Galvenix.Wave
{
    partial class UserControl_Main
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelSeparator = new System.Windows.Forms.Label();
            this.labelLineBottom2 = new System.Windows.Forms.Label();
            this.labelLineBottom1 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.indexLeftBandage = new QuataNor.Galvenix.Wave.FingerBandaged();
            this.middleLeftBandage = new QuataNor.Galvenix.Wave.FingerBandaged();
            this.ringLeftBandage = new QuataNor.Galvenix.Wave.FingerBandaged();
            this.pinkyLeftBandage = new QuataNor.Galvenix.Wave.FingerBandaged();
            this.indexLeftNail = new QuataNor.Galvenix.Wave.FingerNailEnrolled();
            this.middleLeftNail = new QuataNor.Galvenix.Wave.FingerNailEnrolled();
            this.ringLeftNail = new QuataNor.Galvenix.Wave.FingerNailEnrolled();
            this.pinkyLeftNail = new QuataNor.Galvenix.Wave.FingerNailEnrolled();
            this.panel3 = new System.Windows.Forms.Panel();
            this.indexRightBandage = new QuataNor.Galvenix.Wave.FingerBandaged();
            this.middleRightBandage = new QuataNor.Galvenix.Wave.FingerBandaged();
            this.ringRightBandage = new QuataNor.Galvenix.Wave.FingerBandaged();
            this.pinkyRightBandage = new QuataNor.Galvenix.Wave.FingerBandaged();
            this.indexRightNail = new QuataNor.Galvenix.Wave.FingerNailEnrolled();
            this.middleRightNail = new QuataNor.Galvenix.Wave.FingerNailEnrolled();
            this.ringRightNail = new QuataNor.Galvenix.Wave.FingerNailEnrolled();
            this.pinkyRightNail = new QuataNor.Galvenix.Wave.FingerNailEnrolled();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonEnrolRight = new System.Windows.Forms.Button();
            this.buttonEnrolLeft = new System.Windows.Forms.Button();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.indexRightBandage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleRightBandage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ringRightBandage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinkyRightBandage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.indexRightNail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleRightNail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ringRightNail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinkyRightNail)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.indexLeftBandage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleLeftBandage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ringLeftBandage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinkyLeftBandage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.indexLeftNail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleLeftNail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ringLeftNail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinkyLeftNail)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCaption
            // 
            this.labelCaption.Text = "Enrollment";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.buttonCancel);
            this.panel4.Controls.Add(this.buttonOK);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 395);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(304, 39);
            this.panel4.TabIndex = 18;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackgroundImage = global::QuataNor.Properties.Resources.ButtonCancel;
            this.buttonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(227, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(73, 32);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.buttonCancel.MouseEnter += new System.EventHandler(this.buttonCancel_MouseEnter);
            this.buttonCancel.MouseLeave += new System.EventHandler(this.buttonCancel_MouseLeave);
            // 
            // buttonOK
            // 
            this.buttonOK.BackgroundImage = global::QuataNor.Properties.Resources.ButtonOK;
            this.buttonOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.Location = new System.Drawing.Point(4, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(73, 32);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.MouseEnter += new System.EventHandler(this.buttonOK_MouseEnter);
            this.buttonOK.MouseLeave += new System.EventHandler(this.buttonOK_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonEnrolRight);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Location = new System.Drawing.Point(3, 235);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(301, 151);
            this.panel1.TabIndex = 17;
            // 
            // buttonEnrolRight
            // 
            this.buttonEnrolRight.BackColor = System.Drawing.Color.Orange;
            this.buttonEnrolRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEnrolRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEnrolRight.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.buttonEnrolRight.Location = new System.Drawing.Point(18, 59);
            this.buttonEnrolRight.Name = "buttonEnrolRight";
            this.buttonEnrolRight.Size = new System.Drawing.Size(100, 30);
            this.buttonEnrolRight.TabIndex = 7;
            this.buttonEnrolRight.Text = "Enrol";
            this.buttonEnrolRight.UseVisualStyleBackColor = false;
            this.buttonEnrolRight.Click += new System.EventHandler(this.buttonEnrolRight_Click);
            this.buttonEnrolRight.MouseEnter += new System.EventHandler(this.buttonEnrolRight_MouseEnter);
            this.buttonEnrolRight.MouseLeave += new System.EventHandler(this.buttonEnrolRight_MouseLeave);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = global::QuataNor.Properties.Resources.SmallRightClean;
            this.panel3.Controls.Add(this.indexRightBandage);
            this.panel3.Controls.Add(this.middleRightBandage);
            this.panel3.Controls.Add(this.ringRightBandage);
            this.panel3.Controls.Add(this.pinkyRightBandage);
            this.panel3.Controls.Add(this.indexRightNail);
            this.panel3.Controls.Add(this.middleRightNail);
            this.panel3.Controls.Add(this.ringRightNail);
            this.panel3.Controls.Add(this.pinkyRightNail);
            this.panel3.Location = new System.Drawing.Point(148, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(150, 148);
            this.panel3.TabIndex = 6;
            // 
            // indexRightBandage
            // 
            this.indexRightBandage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.indexRightBandage.ImageBandaged = global::QuataNor.Properties.Resources.SmallRightIndexBandage;
            this.indexRightBandage.Location = new System.Drawing.Point(50, 49);
            this.indexRightBandage.Name = "indexRightBandage";
            this.indexRightBandage.Size = new System.Drawing.Size(17, 22);
            this.indexRightBandage.TabIndex = 7;
            this.indexRightBandage.TabStop = false;
            // 
            // middleRightBandage
            // 
            this.middleRightBandage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.middleRightBandage.ImageBandaged = global::QuataNor.Properties.Resources.SmallRightMiddleBandage;
            this.middleRightBandage.Location = new System.Drawing.Point(73, 47);
            this.middleRightBandage.Name = "middleRightBandage";
            this.middleRightBandage.Size = new System.Drawing.Size(13, 21);
            this.middleRightBandage.TabIndex = 6;
            this.middleRightBandage.TabStop = false;
            // 
            // ringRightBandage
            // 
            this.ringRightBandage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ringRightBandage.ImageBandaged = global::QuataNor.Properties.Resources.SmallRightRingBandage;
            this.ringRightBandage.Location = new System.Drawing.Point(90, 52);
            this.ringRightBandage.Name = "ringRightBandage";
            this.ringRightBandage.Size = new System.Drawing.Size(17, 23);
            this.ringRightBandage.TabIndex = 5;
            this.ringRightBandage.TabStop = false;
            // 
            // pinkyRightBandage
            // 
            this.pinkyRightBandage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pinkyRightBandage.ImageBandaged = global::QuataNor.Properties.Resources.SmallRightPinkyBandage;
            this.pinkyRightBandage.Location = new System.Drawing.Point(104, 63);
            this.pinkyRightBandage.Name = "pinkyRightBandage";
            this.pinkyRightBandage.Size = new System.Drawing.Size(21, 24);
            this.pinkyRightBandage.TabIndex = 4;
            this.pinkyRightBandage.TabStop = false;
            // 
            // indexRightNail
            // 
            this.indexRightNail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.indexRightNail.ImageAmputated = global::QuataNor.Properties.Resources.SmallRightIndexRed;
            this.indexRightNail.ImageSafe = global::QuataNor.Properties.Resources.SmallRightIndexGreen;
            this.indexRightNail.Location = new System.Drawing.Point(40, 5);
            this.indexRightNail.Name = "indexRightNail";
            this.indexRightNail.Size = new System.Drawing.Size(21, 24);
            this.indexRightNail.TabIndex = 3;
            this.indexRightNail.TabStop = false;
            // 
            // middleRightNail
            // 
            this.middleRightNail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.middleRightNail.ImageAmputated = global::QuataNor.Properties.Resources.SmallRightMiddleRed;
            this.middleRightNail.ImageSafe = global::QuataNor.Properties.Resources.SmallRightMiddleGreen;
            this.middleRightNail.Location = new System.Drawing.Point(71, 0);
            this.middleRightNail.Name = "middleRightNail";
            this.middleRightNail.Size = new System.Drawing.Size(21, 23);
            this.middleRightNail.TabIndex = 2;
            this.middleRightNail.TabStop = false;
            // 
            // ringRightNail
            // 
            this.ringRightNail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ringRightNail.ImageAmputated = global::QuataNor.Properties.Resources.SmallRightRingRed;
            this.ringRightNail.ImageSafe = global::QuataNor.Properties.Resources.SmallRightRingGreen;
            this.ringRightNail.Location = new System.Drawing.Point(102, 13);
            this.ringRightNail.Name = "ringRightNail";
            this.ringRightNail.Size = new System.Drawing.Size(21, 24);
            this.ringRightNail.TabIndex = 1;
            this.ringRightNail.TabStop = false;
            // 
            // pinkyRightNail
            // 
            this.pinkyRightNail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pinkyRightNail.ImageAmputated = global::QuataNor.Properties.Resources.SmallRightPinkyRed;
            this.pinkyRightNail.ImageSafe = global::QuataNor.Properties.Resources.SmallRightPinkyGreen;
            this.pinkyRightNail.Location = new System.Drawing.Point(120, 38);
            this.pinkyRightNail.Name = "pinkyRightNail";
            this.pinkyRightNail.Size = new System.Drawing.Size(22, 24);
            this.pinkyRightNail.TabIndex = 0;
            this.pinkyRightNail.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonEnrolLeft);
            this.panel2.Location = new System.Drawing.Point(3, 74);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(301, 151);
            this.panel2.TabIndex = 14;
            // 
            // buttonEnrolLeft
            // 
            this.buttonEnrolLeft.BackColor = System.Drawing.Color.Orange;
            this.buttonEnrolLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEnrolLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEnrolLeft.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.buttonEnrolLeft.Location = new System.Drawing.Point(18, 59);
            this.buttonEnrolLeft.Name = "buttonEnrolLeft";
            this.buttonEnrolLeft.Size = new System.Drawing.Size(100, 30);
            this.buttonEnrolLeft.TabIndex = 0;
            this.buttonEnrolLeft.Text = "Enrol";
            this.buttonEnrolLeft.UseVisualStyleBackColor = false;
            this.buttonEnrolLeft.Click += new System.EventHandler(this.buttonEnrolLeft_Click);
            this.buttonEnrolLeft.MouseEnter += new System.EventHandler(this.buttonEnrolLeft_MouseEnter);
            this.buttonEnrolLeft.MouseLeave += new System.EventHandler(this.buttonEnrolLeft_MouseLeave);
            // 
            // labelSeparator
            // 
            this.labelSeparator.BackColor = System.Drawing.Color.Gray;
            this.labelSeparator.Location = new System.Drawing.Point(0, 230);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new System.Drawing.Size(304, 1);
            this.labelSeparator.TabIndex = 19;
            // 
            // labelLineBottom2
            // 
            this.labelLineBottom2.BackColor = System.Drawing.Color.Silver;
            this.labelLineBottom2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelLineBottom2.Location = new System.Drawing.Point(0, 394);
            this.labelLineBottom2.Name = "labelLineBottom2";
            this.labelLineBottom2.Size = new System.Drawing.Size(304, 1);
            this.labelLineBottom2.TabIndex = 20;
            // 
            // labelLineBottom1
            // 
            this.labelLineBottom1.BackColor = System.Drawing.Color.Black;
            this.labelLineBottom1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelLineBottom1.Location = new System.Drawing.Point(0, 393);
            this.labelLineBottom1.Name = "labelLineBottom1";
            this.labelLineBottom1.Size = new System.Drawing.Size(304, 1);
            this.labelLineBottom1.TabIndex = 21;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.BackgroundImage = global::QuataNor.Properties.Resources.SmallLeftClean;
            this.panel5.Controls.Add(this.indexLeftBandage);
            this.panel5.Controls.Add(this.middleLeftBandage);
            this.panel5.Controls.Add(this.ringLeftBandage);
            this.panel5.Controls.Add(this.pinkyLeftBandage);
            this.panel5.Controls.Add(this.indexLeftNail);
            this.panel5.Controls.Add(this.middleLeftNail);
            this.panel5.Controls.Add(this.ringLeftNail);
            this.panel5.Controls.Add(this.pinkyLeftNail);
            this.panel5.Location = new System.Drawing.Point(151, 66);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(150, 148);
            this.panel5.TabIndex = 5;
            // 
            // indexLeftBandage
            // 
            this.indexLeftBandage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.indexLeftBandage.ImageBandaged = global::QuataNor.Properties.Resources.SmallLeftIndexBandage;
            this.indexLeftBandage.Location = new System.Drawing.Point(83, 49);
            this.indexLeftBandage.Name = "indexLeftBandage";
            this.indexLeftBandage.Size = new System.Drawing.Size(17, 22);
            this.indexLeftBandage.TabIndex = 7;
            this.indexLeftBandage.TabStop = false;
            // 
            // middleLeftBandage
            // 
            this.middleLeftBandage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.middleLeftBandage.ImageBandaged = global::QuataNor.Properties.Resources.SmallLeftMiddleBandage;
            this.middleLeftBandage.Location = new System.Drawing.Point(64, 47);
            this.middleLeftBandage.Name = "middleLeftBandage";
            this.middleLeftBandage.Size = new System.Drawing.Size(13, 21);
            this.middleLeftBandage.TabIndex = 6;
            this.middleLeftBandage.TabStop = false;
            // 
            // ringLeftBandage
            // 
            this.ringLeftBandage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ringLeftBandage.ImageBandaged = global::QuataNor.Properties.Resources.SmallLeftRingBandage;
            this.ringLeftBandage.Location = new System.Drawing.Point(42, 52);
            this.ringLeftBandage.Name = "ringLeftBandage";
            this.ringLeftBandage.Size = new System.Drawing.Size(17, 23);
            this.ringLeftBandage.TabIndex = 5;
            this.ringLeftBandage.TabStop = false;
            // 
            // pinkyLeftBandage
            // 
            this.pinkyLeftBandage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pinkyLeftBandage.ImageBandaged = global::QuataNor.Properties.Resources.SmallLeftPinkyBandage;
            this.pinkyLeftBandage.Location = new System.Drawing.Point(24, 63);
            this.pinkyLeftBandage.Name = "pinkyLeftBandage";
            this.pinkyLeftBandage.Size = new System.Drawing.Size(21, 24);
            this.pinkyLeftBandage.TabIndex = 4;
            this.pinkyLeftBandage.TabStop = false;
            // 
            // indexLeftNail
            // 
            this.indexLeftNail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.indexLeftNail.ImageAmputated = global::QuataNor.Properties.Resources.SmallLeftIndexRed;
            this.indexLeftNail.ImageSafe = global::QuataNor.Properties.Resources.SmallLeftIndexGreen;
            this.indexLeftNail.Location = new System.Drawing.Point(89, 5);
            this.indexLeftNail.Name = "indexLeftNail";
            this.indexLeftNail.Size = new System.Drawing.Size(21, 24);
            this.indexLeftNail.TabIndex = 3;
            this.indexLeftNail.TabStop = false;
            // 
            // middleLeftNail
            // 
            this.middleLeftNail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.middleLeftNail.ImageAmputated = global::QuataNor.Properties.Resources.SmallLeftMiddleRed;
            this.middleLeftNail.ImageSafe = global::QuataNor.Properties.Resources.SmallLeftMiddleGreen;
            this.middleLeftNail.Location = new System.Drawing.Point(58, 0);
            this.middleLeftNail.Name = "middleLeftNail";
            this.middleLeftNail.Size = new System.Drawing.Size(21, 23);
            this.middleLeftNail.TabIndex = 2;
            this.middleLeftNail.TabStop = false;
            // 
            // ringLeftNail
            // 
            this.ringLeftNail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ringLeftNail.ImageAmputated = global::QuataNor.Properties.Resources.SmallLeftRingRed;
            this.ringLeftNail.ImageSafe = global::QuataNor.Properties.Resources.SmallLeftRingGreen;
            this.ringLeftNail.Location = new System.Drawing.Point(27, 13);
            this.ringLeftNail.Name = "ringLeftNail";
            this.ringLeftNail.Size = new System.Drawing.Size(21, 24);
            this.ringLeftNail.TabIndex = 1;
            this.ringLeftNail.TabStop = false;
            // 
            // pinkyLeftNail
            // 
            this.pinkyLeftNail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pinkyLeftNail.ImageAmputated = global::QuataNor.Properties.Resources.SmallLeftPinkyRed;
            this.pinkyLeftNail.ImageSafe = global::QuataNor.Properties.Resources.SmallLeftPinkyGreen;
            this.pinkyLeftNail.Location = new System.Drawing.Point(8, 38);
            this.pinkyLeftNail.Name = "pinkyLeftNail";
            this.pinkyLeftNail.Size = new System.Drawing.Size(22, 24);
            this.pinkyLeftNail.TabIndex = 0;
            this.pinkyLeftNail.TabStop = false;
            // 
            // UserControl_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.labelLineBottom1);
            this.Controls.Add(this.labelLineBottom2);
            this.Controls.Add(this.labelSeparator);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "UserControl_Main";
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.labelSeparator, 0);
            this.Controls.SetChildIndex(this.labelLineBottom2, 0);
            this.Controls.SetChildIndex(this.labelCaption, 0);
            this.Controls.SetChildIndex(this.labelLineTop1, 0);
            this.Controls.SetChildIndex(this.labelLineTop2, 0);
            this.Controls.SetChildIndex(this.labelLineBottom1, 0);
            this.Controls.SetChildIndex(this.panel5, 0);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.indexRightBandage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleRightBandage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ringRightBandage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinkyRightBandage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.indexRightNail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleRightNail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ringRightNail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinkyRightNail)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.indexLeftBandage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleLeftBandage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ringLeftBandage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinkyLeftBandage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.indexLeftNail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleLeftNail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ringLeftNail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinkyLeftNail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelSeparator;
        private System.Windows.Forms.Label labelLineBottom2;
        private System.Windows.Forms.Label labelLineBottom1;
        private System.Windows.Forms.Panel panel5;
        private FingerBandaged indexLeftBandage;
        private FingerBandaged middleLeftBandage;
        private FingerBandaged ringLeftBandage;
        private FingerBandaged pinkyLeftBandage;
        private FingerNailEnrolled indexLeftNail;
        private FingerNailEnrolled middleLeftNail;
        private FingerNailEnrolled ringLeftNail;
        private FingerNailEnrolled pinkyLeftNail;
        private System.Windows.Forms.Panel panel3;
        private FingerBandaged indexRightBandage;
        private FingerBandaged middleRightBandage;
        private FingerBandaged ringRightBandage;
        private FingerBandaged pinkyRightBandage;
        private FingerNailEnrolled indexRightNail;
        private FingerNailEnrolled middleRightNail;
        private FingerNailEnrolled ringRightNail;
        private FingerNailEnrolled pinkyRightNail;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonEnrolRight;
        private System.Windows.Forms.Button buttonEnrolLeft;
    }
}
