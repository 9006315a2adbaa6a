// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the Pocket PC soft keyboard: a device that is
// not rebuilt. It keeps its Enabled state and reports the screen's working area as the desktop
// left visible.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        private bool FEnabled;

        public event EventHandler EnabledChanged;

        public bool Enabled
        {
            get { return FEnabled; }
            set
            {
                if (FEnabled == value) return;
                FEnabled = value;
                if (EnabledChanged != null) EnabledChanged(this, EventArgs.Empty);
            }
        }

        public Rectangle VisibleDesktop
        {
            get { return Screen.PrimaryScreen.WorkingArea; }
        }
    }
}
