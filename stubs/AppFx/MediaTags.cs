// Replacement for the missing DVDVideoSoft framework (outside code): reading and writing media tags.
// Hands on to TagLibSharp.
using System.IO;
using DVDVideoSoft.Utils;
using DVDVideoSoft.VideoUtils;

namespace DVDVideoSoft.AppFx
{
    public interface IMediaTagsWriter
    {
        void Init(object key);
        bool Initialized { get; }
        void SetTempPath(string path);
        void SetOptions(bool option);
        /// <summary>Writes the info's tags into the file when it exists and its format takes tags.</summary>
        void Write(string fileName, ConversionInfo info);
    }

    public interface IMediaTagsReader
    {
        /// <summary>The file's tags; null when they cannot be read.</summary>
        TagsInfo Read(string fileName);
    }

    public class MediaTagsWriter : IMediaTagsWriter, IMediaTagsReader
    {
        public bool Initialized { get; private set; }
        internal string TempPath { get; private set; }
        internal bool Option { get; private set; }

        public void Init(object key)
        {
            Initialized = true;
        }

        public void SetTempPath(string path)
        {
            TempPath = path;
        }

        public void SetOptions(bool option)
        {
            Option = option;
        }

        /// <summary>
        /// Writes title, artist, album, year, track, genre, comment and the artwork picture (when its
        /// file exists). Does nothing for a missing file, a format without tags, or one TagLib rejects.
        /// </summary>
        public void Write(string fileName, ConversionInfo info)
        {
            if (fileName == null || info == null || !VideoDefs.IsTaggableFormat(fileName))
                return;
            string path = VideoFunctions.ToolPath(fileName);
            if (!File.Exists(path))
                return;
            try
            {
                using (TagLib.File file = TagLib.File.Create(path))
                {
                    TagLib.Tag tag = file.Tag;
                    tag.Title = info.Title;
                    tag.Performers = string.IsNullOrEmpty(info.Artist) ? new string[0] : new[] { info.Artist };
                    tag.Album = info.Album;
                    tag.Year = info.Year;
                    tag.Track = info.Track;
                    tag.Genres = string.IsNullOrEmpty(info.Genre) ? new string[0] : new[] { info.Genre };
                    tag.Comment = info.Comment;
                    string artwork = string.IsNullOrEmpty(info.ArtworkFileName) ? null : VideoFunctions.ToolPath(info.ArtworkFileName);
                    if (artwork != null && File.Exists(artwork))
                        tag.Pictures = new TagLib.IPicture[] { new TagLib.Picture(artwork) };
                    file.Save();
                }
            }
            catch (TagLib.UnsupportedFormatException)
            {
            }
            catch (TagLib.CorruptFileException)
            {
            }
        }

        /// <summary>The tags TagLib finds; ArtworkFileName stays null (an embedded picture has no file).</summary>
        public TagsInfo Read(string fileName)
        {
            try
            {
                using (TagLib.File file = TagLib.File.Create(VideoFunctions.ToolPath(fileName)))
                {
                    TagLib.Tag tag = file.Tag;
                    return new TagsInfo
                    {
                        Title = tag.Title,
                        Artist = tag.FirstPerformer,
                        Album = tag.Album,
                        Year = tag.Year,
                        Track = tag.Track,
                        Genre = tag.FirstGenre,
                        Comment = tag.Comment,
                    };
                }
            }
            catch (TagLib.UnsupportedFormatException)
            {
                return null;
            }
            catch (TagLib.CorruptFileException)
            {
                return null;
            }
            catch (IOException)
            {
                return null;
            }
        }
    }
}
