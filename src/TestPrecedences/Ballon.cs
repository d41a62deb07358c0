using System.Windows.Forms;

namespace TestPrecedences
{
    /// <summary>
    /// User control displayed when a dead lock is detected.<br />
    /// A button let's the user abort the parsing.
    /// </summary>
    public partial class Ballon : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Ballon()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Moves the alert to a given position
        /// </summary>
        /// <param name="left">Left position</param>
        /// <param name="top">Top position</param>
        public void SetLocation(int left, int top)
        {
            // Left and Top are relative to the parent control's client area, so callers pass
            // coordinates in the parent's space.
            Left = left;
            Top = top;
        }
    }
}
