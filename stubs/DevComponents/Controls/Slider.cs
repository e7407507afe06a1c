// Stand-in for the DotNetBar control library: Controls.Slider, a slider with decrease/increase
// steps. A Windows Forms TrackBar (Value, Minimum, Maximum, ValueChanged); a key press that moves
// the value down or up raises DecreaseButtonClick or IncreaseButtonClick once the key is released.

using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A track bar that reports single steps down and up.
    /// </summary>
    public class Slider : TrackBar
    {
        #region Fields

        private bool keyDown;
        private int valueAtKeyDown;

        #endregion

        #region Events

        /// <summary>
        /// Raised after a step that lowered the value.
        /// </summary>
        public event EventHandler DecreaseButtonClick;

        /// <summary>
        /// Raised after a step that raised the value.
        /// </summary>
        public event EventHandler IncreaseButtonClick;

        #endregion

        #region Methods

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!this.keyDown)
            {
                this.keyDown = true;
                this.valueAtKeyDown = this.Value;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (!this.keyDown)
            {
                return;
            }
            this.keyDown = false;
            EventHandler handler = null;
            if (this.Value < this.valueAtKeyDown)
            {
                handler = this.DecreaseButtonClick;
            }
            else if (this.Value > this.valueAtKeyDown)
            {
                handler = this.IncreaseButtonClick;
            }
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
