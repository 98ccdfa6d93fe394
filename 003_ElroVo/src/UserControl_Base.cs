using System.Drawing;
using System.Windows.Forms;

namespace ElroVo
{
    public enum ControlType
    {
        UserCheck,
    }

    /// <summary>
    /// A screen of the main window's content area, with a result line at its bottom.
    /// </summary>
    public class UserControl_Base : UserControl
    {
        private Label labelResult;

        public UserControl_Base()
        {
            labelResult = new Label();
            labelResult.Dock = DockStyle.Bottom;
            labelResult.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            labelResult.Name = "labelResult";
            labelResult.Size = new Size(100, 24);
            Controls.Add(labelResult);
        }

        public ControlType ControlType { get; set; }

        /// <summary>
        /// Called when the screen is shown.
        /// </summary>
        public virtual void Activate()
        {
        }

        /// <summary>
        /// Called when the current reader changes while the screen is shown.
        /// </summary>
        public virtual void ReaderActivated()
        {
        }

        protected void ShowResultMessage(string text, Color color)
        {
            labelResult.Text = text;
            labelResult.ForeColor = color;
        }
    }
}
