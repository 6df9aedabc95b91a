// Replacement for the missing DVDVideoSoft framework (outside code): the preset editor. Plain
// stand-in built on WinForms; it edits the Preset objects of the program's PresetCollection.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.Utils;

namespace DVDVideoSoft.PresetEditor
{
    public interface IPresetEditor
    {
        void SetIcon(Icon icon);
        string CapabilityKey { get; }
        string ExtenderKey { get; }
        PresetCollection Presets { get; set; }
        bool ShowModal(Form owner, PropsProvider props, Preset selected, out Preset result);
    }

    /// <summary>Created by type name from the program's properties (parameterless constructor).</summary>
    public class PresetEditorForm : Form, IPresetEditor, ILocalizable
    {
        const int LabelWidth = 100;

        readonly TextBox nameTextBox;
        readonly TextBox descriptionTextBox;
        readonly TextBox categoryTextBox;
        readonly ComboBox extensionTextBox;
        readonly TextBox widthTextBox;
        readonly TextBox heightTextBox;
        readonly TextBox frameRateTextBox;
        readonly CheckBox newPresetCheckBox;
        Preset selected;
        Preset result;

        public PresetEditorForm()
        {
            DialogBuilder.Init(this, "Preset editor", 400);
            nameTextBox = DialogBuilder.AddRow(this, "Name:", new TextBox(), "nameTextBox", 12, LabelWidth);
            descriptionTextBox = DialogBuilder.AddRow(this, "Description:", new TextBox(), "descriptionTextBox", 40, LabelWidth);
            categoryTextBox = DialogBuilder.AddRow(this, "Category:", new TextBox(), "categoryTextBox", 68, LabelWidth);
            extensionTextBox = DialogBuilder.AddRow(this, "Extension:", new ComboBox(), "extensionTextBox", 96, LabelWidth);
            widthTextBox = DialogBuilder.AddRow(this, "Width:", new TextBox(), "widthTextBox", 124, LabelWidth);
            heightTextBox = DialogBuilder.AddRow(this, "Height:", new TextBox(), "heightTextBox", 152, LabelWidth);
            frameRateTextBox = DialogBuilder.AddRow(this, "Frames/second:", new TextBox(), "frameRateTextBox", 180, LabelWidth);
            Controls.Add(new Label
            {
                Text = "0 frames/second takes every frame.",
                Bounds = new Rectangle(12 + LabelWidth, 204, 276, 20),
            });
            newPresetCheckBox = new CheckBox
            {
                Name = "newPresetCheckBox",
                Text = "Save as a new preset",
                Bounds = new Rectangle(12 + LabelWidth, 236, 276, 22),
            };
            Controls.Add(newPresetCheckBox);
            DialogBuilder.AddOkCancel(this, 268).Click += delegate { Store(); };
        }

        public string CapabilityKey
        {
            get { return "PresetEditor.Capability"; }
        }

        public string ExtenderKey
        {
            get { return "PresetEditor.Extender"; }
        }

        public PresetCollection Presets { get; set; }

        public void SetIcon(Icon icon)
        {
            Icon = icon;
        }

        /// <summary>
        /// Edits selected in a modal dialog. On OK the fields go into selected, or into a new preset
        /// added to Presets (when "Save as a new preset" is on or selected isn't in Presets), which
        /// becomes result; on Cancel result is null. The extensions offered are those the engine's
        /// capability (props under CapabilityKey) lists, when it is a list of strings.
        /// </summary>
        public bool ShowModal(Form owner, PropsProvider props, Preset selected, out Preset result)
        {
            this.selected = selected ?? new Preset();
            this.result = null;
            bool known = Presets != null && Presets.Presets.Contains(this.selected);
            nameTextBox.Text = this.selected.Name;
            descriptionTextBox.Text = this.selected.Description;
            categoryTextBox.Text = known || !string.IsNullOrEmpty(this.selected.Category) || Presets == null
                ? this.selected.Category : Presets.DefaultCategory;
            extensionTextBox.Items.Clear();
            IEnumerable<string> extensions = props == null ? null : props.Get(CapabilityKey) as IEnumerable<string>;
            if (extensions != null)
            {
                foreach (string extension in extensions)
                    extensionTextBox.Items.Add(extension);
            }
            extensionTextBox.Text = this.selected.Extension;
            widthTextBox.Text = this.selected.VideoWidth.ToString(CultureInfo.InvariantCulture);
            heightTextBox.Text = this.selected.VideoHeight.ToString(CultureInfo.InvariantCulture);
            frameRateTextBox.Text = this.selected.FrameRate.ToString(CultureInfo.InvariantCulture);
            newPresetCheckBox.Checked = !known;
            newPresetCheckBox.Enabled = known;
            DialogBuilder.ClearError(this);

            ShowDialog(owner);
            result = this.result;
            return result != null;
        }

        public void SetCulture(string culture)
        {
        }

        public void OnSystemThemeChanged(bool visualStylesEnabled)
        {
        }

        /// <summary>Checks the fields and writes them into the target preset; a bad field keeps the dialog open.</summary>
        void Store()
        {
            int width, height;
            double frameRate;
            string extension = extensionTextBox.Text.Trim();
            if (nameTextBox.Text.Trim().Length == 0)
                DialogBuilder.Refuse(nameTextBox, "Enter a name.");
            else if (categoryTextBox.Text.Trim().Length == 0)
                DialogBuilder.Refuse(categoryTextBox, "Enter a category.");
            else if (extension.Length == 0)
                DialogBuilder.Refuse(extensionTextBox, "Enter an extension, e.g. .jpg.");
            else if (!int.TryParse(widthTextBox.Text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out width))
                DialogBuilder.Refuse(widthTextBox, "The width must be a whole number.");
            else if (!int.TryParse(heightTextBox.Text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out height))
                DialogBuilder.Refuse(heightTextBox, "The height must be a whole number.");
            else if (!double.TryParse(frameRateTextBox.Text.Trim(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out frameRate))
                DialogBuilder.Refuse(frameRateTextBox, "Frames/second must be a number, e.g. 0.5.");
            else
            {
                Preset target = selected;
                if (newPresetCheckBox.Checked || Presets == null || !Presets.Presets.Contains(selected))
                {
                    target = new Preset();
                    Presets?.Presets.Add(target);
                }
                target.Name = nameTextBox.Text.Trim();
                target.Description = descriptionTextBox.Text.Trim();
                target.Category = categoryTextBox.Text.Trim();
                target.Extension = extension.StartsWith(".") ? extension : "." + extension;
                target.VideoWidth = width;
                target.VideoHeight = height;
                target.FrameRate = frameRate;
                result = target;
            }
        }
    }
}
