using System;
using System.Threading;
using System.Windows.Forms;

namespace TestPrecedences
{
    /// <summary>
    /// User control blinking while the parsing is running.<br />
    /// When the parsing lasts too long, it shows the dead lock alert.
    /// </summary>
    public partial class ucTime : UserControl
    {
        /// <summary>
        /// Delay (in milliseconds) before a dead lock is detected
        /// </summary>
        private const int DeadLockDelay = 3000;

        private Ballon ballon;
        private Thread thread;
        private DateTime startTime;

        /// <summary>
        /// Constructor
        /// </summary>
        public ucTime()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the alert displayed when a dead lock is detected
        /// </summary>
        public Ballon Ballon
        {
            get { return ballon; }
            set
            {
                ballon = value;
                // Each assignment of a non-null ballon adds one more Click subscription to its
                // abort button.
                if (ballon != null)
                    ballon.btnAbort.Click += btnAbort_Click;
            }
        }

        /// <summary>
        /// Gets or sets the thread of the parsing
        /// </summary>
        public Thread Thread
        {
            get { return thread; }
            set { thread = value; }
        }

        /// <summary>
        /// Starts blinking
        /// </summary>
        public void Start()
        {
            // The clock is reset on every Start, so the dead-lock delay counts from the latest
            // Start.
            startTime = DateTime.Now;
            timer.Start();
        }

        /// <summary>
        /// Stops blinking and hides the alert
        /// </summary>
        public void Stop()
        {
            timer.Stop();
            // Leaves the spot shown, whatever the blink phase was when stopped.
            spot.Visible = true;
            if (ballon != null)
                ballon.Visible = false;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            spot.Visible = !spot.Visible;
            // Checked only at each 500 ms tick, so the alert appears between 3000 and 3500 ms
            // after Start, and only once while it stays visible.
            if (ballon != null && !ballon.Visible && (DateTime.Now - startTime).TotalMilliseconds > DeadLockDelay)
            {
                // Puts the alert's bottom-right corner on this control's top-left corner.
                ballon.SetLocation(Left - ballon.Width, Top - ballon.Height);
                ballon.Visible = true;
            }
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            if (thread != null)
                thread.Abort();
            Stop();
        }
    }
}
