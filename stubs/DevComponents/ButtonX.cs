// Stand-in for the DotNetBar control library: ButtonX, a push button. A Windows Forms Button (so it
// can be a form's AcceptButton/CancelButton) that puts its image before its text; the style
// properties just keep their values.

using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A push button with style settings.
    /// </summary>
    public class ButtonX : Button
    {
        public ButtonX()
        {
            this.TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public eButtonColor ColorTable { get; set; }

        public eHotTrackingStyle HotTrackingStyle { get; set; }

        public eDotNetBarStyle Style { get; set; }
    }
}
