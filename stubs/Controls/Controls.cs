// Replacement for the missing DVDVideoSoft framework (outside code): the main window's list and
// preset combo. Plain stand-ins on WinForms' ListView and owner-drawn ComboBox.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DVDVideoSoft.Utils;

namespace DVDVideoSoft.Controls
{
    /// <summary>A list view that can show a picture (a clip of the window's skin) behind its rows.</summary>
    public class SkinListView : ListView
    {
        Image background;
        bool drawBackgroundImage;

        /// <summary>When true and a background was set, it is shown as the list's BackgroundImage.</summary>
        public bool DrawBackgroundImage
        {
            get { return drawBackgroundImage; }
            set
            {
                drawBackgroundImage = value;
                ApplyBackground();
            }
        }

        public void SetBackground(Image image)
        {
            background = image;
            ApplyBackground();
        }

        /// <summary>Redraws the list; redrawBackground first applies the background again.</summary>
        public void Refresh(bool redrawBackground)
        {
            if (redrawBackground)
                ApplyBackground();
            Refresh();
        }

        void ApplyBackground()
        {
            Image wanted = drawBackgroundImage ? background : null;
            if (BackgroundImage != wanted)
                BackgroundImage = wanted;
        }
    }

    /// <summary>
    /// An owner-drawn combo whose items (CustomListItem&lt;CustomListItemRow&gt;) show two lines:
    /// Line1 in Line1Font and, below it, Line2 in Line2Font.
    /// </summary>
    public class DoubleCombo : ComboBox
    {
        /// <summary>What the closed box adds to ItemHeight (its borders).</summary>
        const int EditBorder = 6;
        const TextFormatFlags LineFlags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter |
            TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;

        /// <summary>
        /// Mono keeps the closed box at its font's height and sizes the drop-down by ItemHeight
        /// alone, so there ItemHeight follows the items' own height when DynamicItemHeight is on.
        /// </summary>
        static readonly bool onMono = Type.GetType("Mono.Runtime") != null;

        int preciseHeight;
        bool dynamicItemHeight;
        Font line1Font;
        Font line2Font;

        public DoubleCombo()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>When true, each dropped-down item is as high as its two lines; otherwise ItemHeight.</summary>
        public bool DynamicItemHeight
        {
            get { return dynamicItemHeight; }
            set
            {
                dynamicItemHeight = value;
                ApplyItemHeight();
            }
        }

        public Font Line1Font
        {
            get { return line1Font; }
            set
            {
                line1Font = value;
                ApplyItemHeight();
            }
        }

        public Font Line2Font
        {
            get { return line2Font; }
            set
            {
                line2Font = value;
                ApplyItemHeight();
            }
        }

        /// <summary>The closed box's height in pixels (sets ItemHeight to it less the borders).</summary>
        public int PreciseHeight
        {
            get { return preciseHeight; }
            set
            {
                preciseHeight = value;
                ApplyItemHeight();
            }
        }

        /// <summary>Applies PreciseHeight again and redraws (the borders may change with the theme).</summary>
        public void AdjustTheme()
        {
            ApplyItemHeight();
            Invalidate();
        }

        public void OnSystemThemeChanged(bool visualStylesEnabled)
        {
            AdjustTheme();
        }

        /// <summary>Replaces the items.</summary>
        public void SetItems(IList<CustomListItem<CustomListItemRow>> items)
        {
            BeginUpdate();
            Items.Clear();
            foreach (CustomListItem<CustomListItemRow> item in items)
                Items.Add(item);
            EndUpdate();
        }

        /// <summary>The index of the item whose Object is preset, -1 if none.</summary>
        public int IndexOf(Preset preset)
        {
            for (int i = 0; preset != null && i < Items.Count; i++)
            {
                CustomListItem<CustomListItemRow> item = Items[i] as CustomListItem<CustomListItemRow>;
                if (item != null && item.Object == preset)
                    return i;
            }
            return -1;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = DynamicItemHeight ? LinesHeight : ItemHeight;
            base.OnMeasureItem(e);
        }

        int LinesHeight
        {
            get { return (Line1Font ?? Font).Height + (Line2Font ?? Font).Height + 4; }
        }

        void ApplyItemHeight()
        {
            if (onMono && DynamicItemHeight)
                ItemHeight = LinesHeight;
            else if (preciseHeight > 0)
                ItemHeight = Math.Max(1, preciseHeight - EditBorder);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object item = Items[e.Index];
                CustomListItem<CustomListItemRow> custom = item as CustomListItem<CustomListItemRow>;
                string line1 = custom != null && custom.Row != null ? custom.Row.Line1 : item.ToString();
                string line2 = custom != null && custom.Row != null ? custom.Row.Line2 : null;
                Font font1 = Line1Font ?? Font;
                Font font2 = Line2Font ?? Font;
                Color color2 = (e.State & DrawItemState.Selected) != 0 ? e.ForeColor : SystemColors.GrayText;
                Rectangle r = Rectangle.Inflate(e.Bounds, -2, 0);

                // A box too low for two lines (Mono keeps the closed box at its font's height)
                // shows Line1 only.
                if (string.IsNullOrEmpty(line2) || r.Height < font1.Height + font2.Height)
                    TextRenderer.DrawText(e.Graphics, line1, font1, r, e.ForeColor, LineFlags);
                else
                {
                    int top = r.Top + (r.Height - font1.Height - font2.Height) / 2;
                    TextRenderer.DrawText(e.Graphics, line1, font1, new Rectangle(r.Left, top, r.Width, font1.Height), e.ForeColor, LineFlags);
                    TextRenderer.DrawText(e.Graphics, line2, font2, new Rectangle(r.Left, top + font1.Height, r.Width, font2.Height), color2, LineFlags);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public static class GuiLib
    {
        /// <summary>One item per preset: Line1 its Name, Line2 its Description, Object the preset.</summary>
        public static IList<CustomListItem<CustomListItemRow>> CreateCustomItemsList(IList<Preset> presets)
        {
            List<CustomListItem<CustomListItemRow>> items = new List<CustomListItem<CustomListItemRow>>();
            foreach (Preset preset in presets)
            {
                items.Add(new CustomListItem<CustomListItemRow>
                {
                    Row = new CustomListItemRow { Line1 = preset.Name, Line2 = preset.Description },
                    Object = preset,
                });
            }
            return items;
        }
    }
}
