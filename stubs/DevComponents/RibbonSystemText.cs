// Stand-in for the DotNetBar control library: the object behind RibbonControl.SystemText, the
// captions of the ribbon's own commands. The strings only keep their values.

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Captions of the ribbon's built-in commands (minimize, quick access toolbar).
    /// </summary>
    public class RibbonSystemText
    {
        public string MaximizeRibbonText { get; set; }

        public string MinimizeRibbonText { get; set; }

        public string QatAddItemText { get; set; }

        public string QatCustomizeMenuLabel { get; set; }

        public string QatCustomizeText { get; set; }

        public string QatDialogAddButton { get; set; }

        public string QatDialogCancelButton { get; set; }

        public string QatDialogCaption { get; set; }

        public string QatDialogCategoriesLabel { get; set; }

        public string QatDialogOkButton { get; set; }

        public string QatDialogPlacementCheckbox { get; set; }

        public string QatDialogRemoveButton { get; set; }

        public string QatPlaceAboveRibbonText { get; set; }

        public string QatPlaceBelowRibbonText { get; set; }

        public string QatRemoveItemText { get; set; }
    }
}
