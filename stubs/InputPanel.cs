// Stand-in for the Windows CE device's soft input panel (Microsoft.WindowsCE.Forms.InputPanel),
// which cannot be had off the device. Setting Enabled shows or hides the panel.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {

        private const int PANEL_HEIGHT = 80;    // パネルの高さ
        private bool enabled;

        public event EventHandler EnabledChanged;

        /// <summary>
        /// 入力パネル Enabled
        /// </summary>
        public bool Enabled
        {
            get { return this.enabled; }
            set
            {
                if (this.enabled == value)
                {
                    return;
                }
                this.enabled = value;
                if (this.EnabledChanged != null)
                {
                    this.EnabledChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The desktop area the panel leaves free.
        /// </summary>
        public Rectangle VisibleDesktop
        {
            get
            {
                Rectangle desktop = Screen.PrimaryScreen.WorkingArea;
                if (this.enabled)
                {
                    desktop.Height -= PANEL_HEIGHT;
                }
                return desktop;
            }
        }
    }
}
