/*
 * Holds the fixed texts that Main writes to its log and its messages, two shared 16 by 16 images,
 * and a form icon read from a resource embedded in the assembly.
 */
using System.Drawing;

namespace FreeVideoToApp
{
    /// <summary>The program's own texts (log lines and messages) and images.</summary>
    internal static class Resources
    {
        internal const string Main_OnItemProcessed_Start_trancoding__0_ = "OnItemProcessed: start";
        internal const string Main_OnItemProcessed_Conversion_success_ = "OnItemProcessed: done";
        /// <summary>
        /// Format string with one placeholder: formatting it with "x" gives ": x".
        /// </summary>
        internal const string Main_SomeErrorsOccured_Message_formatstring = ": {0}";
        internal const string VideoDefs_DVSConverterError_INVALID_PRESET = "the preset can't be used for this file";
        internal const string Main_OnConversionComplete_Start_ = "OnConversionComplete: start";
        /// <summary>
        /// Two placeholders joined by a space: formatting it with "a" and "b" gives "a b".
        /// </summary>
        internal const string Main_OnConversionComplete_Errors_formatstring = "{0} {1}";
        internal const string Main_OnConversionComplete_All_items_complete_ = "OnConversionComplete: all items complete";
        internal const string Main_OnConversionComplete_Post_convert_ = "OnConversionComplete: post convert";
        internal const string Main_OnConversionComplete_Shutdown_started_ = "OnConversionComplete: shutdown started";
        internal const string Main_OnConversionComplete_Progress_hidden_ = "OnConversionComplete: progress hidden";
        internal const string Main_OnConversionComplete_Finished_ = "OnConversionComplete: finished";

        internal static class Images
        {
            internal static class x16
            {
                // Blank placeholders: the program's art is not here.
                internal static readonly Image play = new Bitmap(16, 16);
                /// <summary>
                /// Static readonly, so every user shares these same Image objects; disposing one
                /// would spoil it for all of them.
                /// </summary>
                internal static readonly Image stop = new Bitmap(16, 16);
            }
        }
    }
}

namespace FreeVideoToApp.Properties
{
    internal static class Resources
    {
        /// <summary>A blank placeholder icon.</summary>
        internal static Icon FormIcon
        {
            // Each read builds a new Icon from the embedded stream, so two reads never return the
            // same object, and each icon is the caller's to dispose.
            get { return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("FreeVideoToApp.FormIcon.ico")); }
        }
    }
}
