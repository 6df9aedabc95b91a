// Replacement for the missing DVDVideoSoft framework (outside code): the property and action names
// the program passes around. Names only; nothing is handed on.
namespace DVDVideoSoft.AppFxApi
{
    public static class Defs
    {
        public static readonly string AppNoActivationInitializationError = "The program could not be initialised.";

        /// <summary>Names of stored properties; ToString() gives the key under which each is kept.</summary>
        public enum PN
        {
            LastPresetIndex, LastCategoryIndex, OutputFolder, CreateITunesPlaylist, ShutDown, CurrentTheme,
            CurrentCulture, ItemsToHide, IsRelocatingControlsEnabled, RelocatedControls, Completed, AppPath
        }

        /// <summary>Actions the program reports to its extender.</summary>
        public enum ACT
        {
            ModifyForm, SetProgressForm, OnShown, SaveState, ModifyOptionsForm, OnItemComplete, OnAllItemsComplete,
            PostConvert, CheckButtonsState, OnFinalCultureChanged, OnAppThemeChanged, OnProcessingCancelled,
            OnCultureChanged, AddItem, OnMainAction, OnCreateConversionItems, ItemsChanged
        }
    }
}
