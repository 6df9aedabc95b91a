// Replacement for the missing DVDVideoSoft framework (outside code): the items of the two-line preset
// combo. Plain data.
namespace DVDVideoSoft.Utils
{
    /// <summary>The two lines an item shows.</summary>
    public class CustomListItemRow
    {
        public string Line1 { get; set; }
        public string Line2 { get; set; }

        public override string ToString()
        {
            return Line1 ?? "";
        }
    }

    /// <summary>A row to show and the object (e.g. a Preset) it stands for.</summary>
    public class CustomListItem<T>
    {
        public T Row { get; set; }
        public object Object { get; set; }

        public override string ToString()
        {
            return Row == null ? "" : Row.ToString();
        }
    }
}
