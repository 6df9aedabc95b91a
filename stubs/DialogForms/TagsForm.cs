// Replacement for the missing DVDVideoSoft framework (outside code): the media tags dialog. Plain
// stand-in built on WinForms; the tags go into the items' ConversionInfo.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.Utils;

namespace DVDVideoSoft.DialogForms
{
    public class TagsForm : Form, ILocalizable
    {
        const int LabelWidth = 80;

        readonly TextBox titleTextBox;
        readonly TextBox artistTextBox;
        readonly TextBox albumTextBox;
        readonly TextBox yearTextBox;
        readonly TextBox trackTextBox;
        readonly TextBox genreTextBox;
        readonly TextBox commentTextBox;
        readonly TextBox artworkTextBox;

        public TagsForm()
        {
            DialogBuilder.Init(this, "Tags", 400);
            titleTextBox = DialogBuilder.AddRow(this, "Title:", new TextBox(), "titleTextBox", 12, LabelWidth);
            artistTextBox = DialogBuilder.AddRow(this, "Artist:", new TextBox(), "artistTextBox", 40, LabelWidth);
            albumTextBox = DialogBuilder.AddRow(this, "Album:", new TextBox(), "albumTextBox", 68, LabelWidth);
            yearTextBox = DialogBuilder.AddRow(this, "Year:", new TextBox(), "yearTextBox", 96, LabelWidth);
            trackTextBox = DialogBuilder.AddRow(this, "Track:", new TextBox(), "trackTextBox", 124, LabelWidth);
            genreTextBox = DialogBuilder.AddRow(this, "Genre:", new TextBox(), "genreTextBox", 152, LabelWidth);
            commentTextBox = DialogBuilder.AddRow(this, "Comment:", new TextBox(), "commentTextBox", 180, LabelWidth);
            artworkTextBox = DialogBuilder.AddRow(this, "Artwork:", new TextBox(), "artworkTextBox", 208, LabelWidth);
            artworkTextBox.Width -= 36;
            Button browse = new Button { Name = "browseButton", Text = "...", Bounds = new System.Drawing.Rectangle(artworkTextBox.Right + 6, 207, 30, 22) };
            browse.Click += delegate { BrowseArtwork(); };
            Controls.Add(browse);
            DialogBuilder.AddOkCancel(this, 244).Click += delegate { Store(); };
        }

        /// <summary>The items to tag: the fields show the first one's tags; OK writes them into all.</summary>
        public IList<ConversionItem> Items { get; set; }

        public void SetCulture(string culture)
        {
        }

        public void OnSystemThemeChanged(bool visualStylesEnabled)
        {
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                TagsInfo info = Items != null && Items.Count > 0 && Items[0].Info != null ? Items[0].Info : new TagsInfo();
                titleTextBox.Text = info.Title;
                artistTextBox.Text = info.Artist;
                albumTextBox.Text = info.Album;
                yearTextBox.Text = info.Year == 0 ? "" : info.Year.ToString(CultureInfo.InvariantCulture);
                trackTextBox.Text = info.Track == 0 ? "" : info.Track.ToString(CultureInfo.InvariantCulture);
                genreTextBox.Text = info.Genre;
                commentTextBox.Text = info.Comment;
                artworkTextBox.Text = info.ArtworkFileName;
                DialogBuilder.ClearError(this);
            }
            base.OnVisibleChanged(e);
        }

        void BrowseArtwork()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Artwork";
                dialog.Filter = "Pictures|*.jpg;*.jpeg;*.png;*.bmp;*.gif|All files|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    artworkTextBox.Text = dialog.FileName;
            }
        }

        void Store()
        {
            uint year, track;
            if (!ParseNumber(yearTextBox, out year) || !ParseNumber(trackTextBox, out track) || Items == null)
                return;
            foreach (ConversionItem item in Items)
            {
                if (item.Info == null)
                    item.Info = new ConversionInfo();
                item.Info.Title = titleTextBox.Text;
                item.Info.Artist = artistTextBox.Text;
                item.Info.Album = albumTextBox.Text;
                item.Info.Year = year;
                item.Info.Track = track;
                item.Info.Genre = genreTextBox.Text;
                item.Info.Comment = commentTextBox.Text;
                item.Info.ArtworkFileName = artworkTextBox.Text;
            }
        }

        /// <summary>An empty box gives 0; anything but a whole number refuses OK.</summary>
        static bool ParseNumber(TextBox box, out uint value)
        {
            value = 0;
            string text = box.Text.Trim();
            if (text.Length == 0 || uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value))
                return true;
            return DialogBuilder.Refuse(box, "Enter a whole number or nothing.");
        }
    }
}
