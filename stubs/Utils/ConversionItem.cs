// Replacement for the missing DVDVideoSoft framework (outside code): what the program knows of each
// listed file, and the file's tracks. Plain data.
using System;
using System.Collections.Generic;

namespace DVDVideoSoft.Utils
{
    public class ConversionItem
    {
        public ConversionItem(string fileName, string name, ConversionInfo info, TrackSet trackSet)
        {
            FileName = fileName;
            Name = name;
            Info = info;
            TrackSet = trackSet;
        }

        public string FileName { get; set; }
        public string Name { get; set; }
        /// <summary>The output file; the engine numbers the pictures after its name.</summary>
        public string OutFileName { get; set; }
        public ConversionInfo Info { get; set; }
        public TrackSet TrackSet { get; set; }
    }

    /// <summary>The media tags of a file.</summary>
    public class TagsInfo
    {
        public string Title { get; set; }
        public string Artist { get; set; }
        public string Album { get; set; }
        public uint Year { get; set; }
        public uint Track { get; set; }
        public string Genre { get; set; }
        public string Comment { get; set; }
        /// <summary>A picture file to embed as the cover.</summary>
        public string ArtworkFileName { get; set; }
    }

    public class ConversionInfo : TagsInfo
    {
        public int SelectedVideoTrackId { get; set; }
        /// <summary>Seconds.</summary>
        public double Duration { get; set; }
        public double OriginalFrameRate { get; set; }
        /// <summary>One slot, the audio track to use; emptied when the file has no audio.</summary>
        public List<int> SelectedAudioTrackIds { get; } = new List<int> { 0 };
    }

    public class TrackSet
    {
        public class BasicTrackInfo
        {
            public int Id { get; set; }
            public string Codec { get; set; }
            public string Language { get; set; }
        }

        public List<BasicTrackInfo> Tracks { get; } = new List<BasicTrackInfo>();
    }

    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T value) { Value = value; }
        public T Value { get; private set; }
    }
}
