// Replacement for the missing DVDVideoSoft framework (outside code): reading yes/no settings.
using System;

namespace DVDVideoSoft.Utils
{
    public static class FormattingFunctions
    {
        /// <summary>"true", "yes", "on" or a non-zero number, in any case.</summary>
        public static bool IsTrueValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            value = value.Trim().ToLowerInvariant();
            int number;
            if (int.TryParse(value, out number))
                return number != 0;
            return value == "true" || value == "yes" || value == "on";
        }

        /// <summary>"false", "no", "off" or zero, in any case.</summary>
        public static bool IsFalseValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            value = value.Trim().ToLowerInvariant();
            int number;
            if (int.TryParse(value, out number))
                return number == 0;
            return value == "false" || value == "no" || value == "off";
        }
    }
}
