// Replacement for the missing DVDVideoSoft framework (outside code): names of media formats and
// converter errors. Plain definitions; nothing is handed on.
using System;
using System.IO;

namespace DVDVideoSoft.Utils
{
    public static class VideoDefs
    {
        /// <summary>Why the engine could not convert an item (MediaConverterException.Code).</summary>
        public enum DVSConverterError
        {
            /// <summary>The preset asks for an output ffmpeg cannot write.</summary>
            INVALID_PRESET = 1,
            /// <summary>The input cannot be read as media, or has no video.</summary>
            INVALID_INPUT = 2,
            /// <summary>ffmpeg failed while converting.</summary>
            CONVERSION_FAILED = 3,
        }

        public static readonly string AllVideoFormatsFileDialogFilter =
            "Video files|*.avi;*.mp4;*.m4v;*.mkv;*.mov;*.wmv;*.asf;*.flv;*.webm;*.mpg;*.mpeg;*.vob;*.ts;*.mts;*.m2ts;*.3gp;*.3g2;*.ogv;*.dv|All files|*.*";

        static readonly string[] taggableExtensions = { ".mp3", ".mp4", ".m4a", ".m4v", ".ogg", ".flac", ".wma" };

        /// <summary>Whether the file's extension names a format whose tags can be written.</summary>
        public static bool IsTaggableFormat(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return false;
            return Array.IndexOf(taggableExtensions, Path.GetExtension(fileName.Replace('\\', '/')).ToLowerInvariant()) >= 0;
        }
    }

    public static class AudioFormat
    {
        public enum ID
        {
            MP3
        }

        /// <summary>The file extension of the format, with its dot, in lower case.</summary>
        public static string GetFormatExt(ID id)
        {
            switch (id)
            {
                case ID.MP3:
                    return ".mp3";
                default:
                    throw new ArgumentOutOfRangeException("id");
            }
        }
    }
}
