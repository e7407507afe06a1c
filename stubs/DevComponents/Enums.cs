// Stand-in for the DotNetBar control library: the style enumerations (eCornerType, eDotNetBarStyle,
// eButtonColor, eButtonStyle, eStyleBorderType, eColorSchemePart, eStyleTextAlignment,
// eHotTrackingStyle, eButtonImageListSelection, eStyle, eOrientation, eBorderType).
// Only the values the program's sources use are declared.

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Corner shape of a styled element.
    /// </summary>
    public enum eCornerType
    {
        Square,
        Rectangular,
        Rounded
    }

    /// <summary>
    /// Visual style of a control.
    /// </summary>
    public enum eDotNetBarStyle
    {
        Office2007,
        Metro,
        OfficeMobile2014,
        StyleManagerControlled
    }

    /// <summary>
    /// Colour table of a button.
    /// </summary>
    public enum eButtonColor
    {
        BlueOrb,
        BlueWithBackground,
        Office2007WithBackground,
        OrangeWithBackground
    }

    /// <summary>
    /// What a button item shows.
    /// </summary>
    public enum eButtonStyle
    {
        ImageAndText
    }

    /// <summary>
    /// Line type of one border side.
    /// </summary>
    public enum eStyleBorderType
    {
        Solid
    }

    /// <summary>
    /// Colour of the colour scheme a style takes a colour from.
    /// </summary>
    public enum eColorSchemePart
    {
        BarCaptionInactiveText,
        BarFloatingBorder,
        PanelBackground,
        PanelBackground2,
        PanelBorder,
        PanelText
    }

    /// <summary>
    /// Alignment of a styled element's text.
    /// </summary>
    public enum eStyleTextAlignment
    {
        Near,
        Center
    }

    /// <summary>
    /// How an item reacts to the mouse hovering over it.
    /// </summary>
    public enum eHotTrackingStyle
    {
        None,
        Image
    }

    /// <summary>
    /// Which image list size a button item takes its image from.
    /// </summary>
    public enum eButtonImageListSelection
    {
        NotSet
    }

    /// <summary>
    /// Application-wide style of a StyleManager.
    /// </summary>
    public enum eStyle
    {
        Office2010Blue
    }

    /// <summary>
    /// Direction in which a container lays out its items.
    /// </summary>
    public enum eOrientation
    {
        Vertical
    }

    /// <summary>
    /// Border of a panel.
    /// </summary>
    public enum eBorderType
    {
        SingleLine
    }
}
