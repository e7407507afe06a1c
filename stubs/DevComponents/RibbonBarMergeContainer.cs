// Stand-in for the DotNetBar control library: RibbonBarMergeContainer, a hidden panel of ribbon bars
// on an MDI child form. While that child is the active one, the parent form's RibbonControl shows
// the panel under an extra tab named RibbonTabText (see RibbonControl).

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Ribbon bars of an MDI child form that its parent's ribbon shows while the child is active.
    /// </summary>
    public class RibbonBarMergeContainer : RibbonPanel
    {
        /// <summary>
        /// Text of the ribbon tab the container is shown under.
        /// </summary>
        public string RibbonTabText { get; set; }
    }
}
