/*
 * Base page of the enrollment wizard. It paints a blue gradient background and shows a caption
 * above two one-pixel lines. Dragging the caption moves the parent form. Pages override
 * ActivateControl to react when they are brought forward.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QuataNor.Galvenix.Wave {
#pragma warning disable 108
	internal class UserControl_Base : UserControl
	{
		private bool _bMouseDown;
		private Point _pointStart = Point.Empty;

		private IContainer components;
		protected Label labelCaption;
		protected Label labelLineTop1;
		protected Label labelLineTop2;

		public UserControl_Base()
		{
			InitializeComponent();
		}

		public virtual void ActivateControl(bool bPrevious)
		{
			//To Be Overriden
		}

		private void labelCaption_MouseDown(object sender, MouseEventArgs e)
		{
			_pointStart = e.Location;
			_bMouseDown = true;
		}

		private void labelCaption_MouseUp(object sender, MouseEventArgs e)
		{
			_bMouseDown = false;
			_pointStart = Point.Empty;
		}

		private void labelCaption_MouseMove(object sender, MouseEventArgs e)
		{
			if (!_bMouseDown) { return; }
			// Offsets are measured from the press point in label coordinates. For example,
			// pressing at (50,10) and moving to (53,8) shifts the form by (3,-2), which carries
			// the label along and puts the cursor back at (50,10). This requires the control to
			// sit on a form.
			int diffX = e.X - _pointStart.X;
			int diffY = e.Y - _pointStart.Y;
			this.ParentForm.Location = new Point(this.ParentForm.Location.X + diffX, this.ParentForm.Location.Y + diffY);
		}
		protected override void OnPaintBackground(PaintEventArgs e) 
        { 
            using (LinearGradientBrush b = new LinearGradientBrush(this.ClientRectangle, Color.Blue, Color.DodgerBlue, 10.0F)) 
            { 
                // Paints background a gradient 
                e.Graphics.FillRectangle(b, this.ClientRectangle); 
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

		private void InitializeComponent()
		{
			this.labelCaption = new Label();
			this.labelLineTop1 = new Label();
			this.labelLineTop2 = new Label();
			this.SuspendLayout();

			this.labelCaption.BackColor = Color.Transparent;
			this.labelCaption.Dock = DockStyle.Top;
			this.labelCaption.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelCaption.ForeColor = Color.WhiteSmoke;
			this.labelCaption.Location = new Point(0, 0);
			this.labelCaption.Name = "labelCaption";
			this.labelCaption.Size = new Size(304, 35);
			this.labelCaption.TabIndex = 0;
			this.labelCaption.Text = "Caption text";
			this.labelCaption.TextAlign = ContentAlignment.MiddleCenter;
			this.labelCaption.MouseDown += new MouseEventHandler(this.labelCaption_MouseDown);
			this.labelCaption.MouseMove += new MouseEventHandler(this.labelCaption_MouseMove);
			this.labelCaption.MouseUp += new MouseEventHandler(this.labelCaption_MouseUp);

			this.labelLineTop1.BackColor = Color.Black;
			this.labelLineTop1.Dock = DockStyle.Top;
			this.labelLineTop1.Location = new Point(0, 35);
			this.labelLineTop1.Name = "labelLineTop1";
			this.labelLineTop1.Size = new Size(304, 1);
			this.labelLineTop1.TabIndex = 1;

			this.labelLineTop2.BackColor = Color.Silver;
			this.labelLineTop2.Dock = DockStyle.Top;
			this.labelLineTop2.Location = new Point(0, 36);
			this.labelLineTop2.Name = "labelLineTop2";
			this.labelLineTop2.Size = new Size(304, 1);
			this.labelLineTop2.TabIndex = 2;

			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.labelLineTop2);
			this.Controls.Add(this.labelLineTop1);
			this.Controls.Add(this.labelCaption);
			this.Name = "UserControl_Base";
			this.Size = new Size(304, 434);
			this.ResumeLayout(false);
		}
	}
}
