// Stand-in for the DotNetBar control library: ExpandedChangeEventArgs, the data of
// ExpandablePanel.ExpandedChanged.

using System;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Data of the ExpandedChanged event (the panel's Expanded tells the new state).
    /// </summary>
    public class ExpandedChangeEventArgs : EventArgs
    {
    }
}
