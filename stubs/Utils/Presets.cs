// Replacement for the missing DVDVideoSoft framework (outside code): presets, read from and saved
// to an XML file (System.Xml).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace DVDVideoSoft.Utils
{
    /// <summary>One output setting: pictures of the given size and type, so many per second of video.</summary>
    public class Preset
    {
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";
        public string Category { get; set; } = "";
        public string Extension { get; set; } = ".jpg";
        public int VideoWidth { get; set; }
        public int VideoHeight { get; set; }
        /// <summary>Pictures per second of video; 0 takes every frame.</summary>
        public double FrameRate { get; set; }
    }

    /// <summary>
    /// The presets file: &lt;Presets DefaultCategory="…"&gt;&lt;Preset Name="…" Description="…"
    /// Category="…" Extension=".jpg" VideoWidth="320" VideoHeight="240" FrameRate="1"/&gt;…&lt;/Presets&gt;.
    /// </summary>
    public class PresetCollection
    {
        string fileName;

        public List<Preset> Presets { get; } = new List<Preset>();
        /// <summary>The presets' categories, in the order they first appear.</summary>
        public List<string> Categories { get; } = new List<string>();
        public string DefaultCategory { get; set; }

        /// <summary>Reads the file; throws when it is missing or not a presets file.</summary>
        public void Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            if (doc.DocumentElement == null || doc.DocumentElement.Name != "Presets")
                throw new FormatException(path + " is not a presets file");
            Presets.Clear();
            Categories.Clear();
            DefaultCategory = doc.DocumentElement.GetAttribute("DefaultCategory");
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Preset"))
            {
                Presets.Add(new Preset
                {
                    Name = e.GetAttribute("Name"),
                    Description = e.GetAttribute("Description"),
                    Category = e.GetAttribute("Category"),
                    Extension = e.GetAttribute("Extension"),
                    VideoWidth = ParseInt(e.GetAttribute("VideoWidth")),
                    VideoHeight = ParseInt(e.GetAttribute("VideoHeight")),
                    FrameRate = e.HasAttribute("FrameRate") ? double.Parse(e.GetAttribute("FrameRate"), CultureInfo.InvariantCulture) : 0,
                });
            }
            UpdateCategories();
            fileName = path;
        }

        /// <summary>Writes the presets back to the file they were loaded from.</summary>
        public void Save()
        {
            UpdateCategories();
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Presets");
            root.SetAttribute("DefaultCategory", DefaultCategory ?? "");
            doc.AppendChild(root);
            foreach (Preset p in Presets)
            {
                XmlElement e = doc.CreateElement("Preset");
                e.SetAttribute("Name", p.Name);
                e.SetAttribute("Description", p.Description);
                e.SetAttribute("Category", p.Category);
                e.SetAttribute("Extension", p.Extension);
                e.SetAttribute("VideoWidth", p.VideoWidth.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("VideoHeight", p.VideoHeight.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("FrameRate", p.FrameRate.ToString(CultureInfo.InvariantCulture));
                root.AppendChild(e);
            }
            doc.Save(fileName);
        }

        void UpdateCategories()
        {
            Categories.Clear();
            foreach (Preset p in Presets)
                if (!Categories.Contains(p.Category))
                    Categories.Add(p.Category);
        }

        static int ParseInt(string s)
        {
            return string.IsNullOrEmpty(s) ? 0 : int.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}
