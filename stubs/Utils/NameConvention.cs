// Replacement for the missing DVDVideoSoft framework (outside code): the output file-name
// convention. The pattern is kept in the registry (value FileNameFormat under the program's key),
// where the name-format dialog writes it.
using System;
using System.IO;

namespace DVDVideoSoft.Utils
{
    public class NameConvention
    {
        public const string FormatValueName = "FileNameFormat";
        /// <summary>The default pattern: the source file's name.</summary>
        public const string DefaultFormat = "{name}";

        readonly RegistryPropsReader reader;

        public NameConvention(string regKey)
        {
            reader = new RegistryPropsReader(regKey);
        }

        /// <summary>The extension (with its dot) that made names get.</summary>
        public string Extension { get; set; }

        public string Format
        {
            get { return reader.Read(FormatValueName) as string ?? DefaultFormat; }
            set { reader.Write(FormatValueName, value); }
        }

        /// <summary>
        /// The pattern with {name} replaced by the source name less its extension; withExtension
        /// adds Extension.
        /// </summary>
        public string MakeName(string sourceName, bool withExtension)
        {
            string name = Format.Replace("{name}", Path.GetFileNameWithoutExtension(sourceName));
            return withExtension ? name + Extension : name;
        }
    }
}
