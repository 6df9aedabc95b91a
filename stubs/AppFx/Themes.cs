// Replacement for the missing DVDVideoSoft framework (outside code): the program's look themes.
// Reads the theme files Themes/<id>.xml beside the program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using DVDVideoSoft.Utils;

namespace DVDVideoSoft.AppFx
{
    /// <summary>
    /// Loads one theme file: &lt;Theme Borderless="true" BackColor="#RRGGBB" BackColor2="#RRGGBB"
    /// ForeColor="#RRGGBB"&gt;&lt;Property Name="…" Value="…"/&gt;&lt;/Theme&gt;. Colours left out are Color.Empty.
    /// </summary>
    public class ThemeLoader
    {
        readonly string folder;
        Dictionary<string, string> properties = new Dictionary<string, string>();

        public ThemeLoader(string folder)
        {
            this.folder = folder;
        }

        public bool Loaded { get; private set; }
        public bool IsBorderless { get; private set; }
        public Color BackColor { get; private set; }
        /// <summary>With BackColor, the ends of the background's vertical gradient.</summary>
        public Color BackColor2 { get; private set; }
        public Color ForeColor { get; private set; }

        /// <summary>Loads Themes/&lt;themeId&gt;.xml; false, keeping the previous theme, when missing or bad.</summary>
        public bool Load(string themeId)
        {
            try
            {
                XElement root = XDocument.Load(Path.Combine(folder, themeId + ".xml")).Root;
                if (root.Name != "Theme")
                    throw new FormatException("the root element isn't Theme");
                var props = new Dictionary<string, string>();
                foreach (XElement p in root.Elements("Property"))
                    props[(string)p.Attribute("Name")] = (string)p.Attribute("Value");
                bool borderless = FormattingFunctions.IsTrueValue((string)root.Attribute("Borderless"));
                Color back = ReadColor(root, "BackColor"), back2 = ReadColor(root, "BackColor2"), fore = ReadColor(root, "ForeColor");

                properties = props;
                IsBorderless = borderless;
                BackColor = back;
                BackColor2 = back2;
                ForeColor = fore;
                Loaded = true;
                return true;
            }
            catch (Exception ex)
            {
                DvsMain.Log.Error("Can't load theme " + themeId, ex.Message);
                return false;
            }
        }

        public string GetProperty(string name)
        {
            string value;
            return name != null && properties.TryGetValue(name, out value) ? value : null;
        }

        static Color ReadColor(XElement root, string name)
        {
            string value = (string)root.Attribute(name);
            return string.IsNullOrEmpty(value) ? Color.Empty : ColorTranslator.FromHtml(value);
        }
    }
}
