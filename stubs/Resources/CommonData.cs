// Replacement for the missing DVDVideoSoft framework (outside code): the framework's English texts.
// Texts only; nothing is handed on.
namespace DVDVideoSoft.Resources
{
    public static class CommonData
    {
        public static readonly string FilesNotOpened = "The following files were not added:";
        public static readonly string FailedToLoadPresets = "The presets could not be loaded.";
        /// <summary>Follows a count: "3 file(s) failed".</summary>
        public static readonly string FileIsFailed = "file(s) failed";
        public static readonly string ConversionCompleteSuccessful = "Conversion completed successfully.";
        public static readonly string SomeFilesWereNotProcessed = "Some files were not processed.";
        public static readonly string ConversionFailed = "Conversion failed.";
        public static readonly string ConversionProgress = "Conversion progress";
    }
}
