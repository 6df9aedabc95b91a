// Replacement for the missing DVDVideoSoft framework (outside code): the output name-format dialog.
// Plain stand-in built on WinForms; the pattern is kept by NameConvention (the registry).
using System;
using System.Drawing;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.Utils;

namespace DVDVideoSoft.DialogForms
{
    public class NameFormatForm : Form, ILocalizable
    {
        readonly NameConvention convention;
        readonly TextBox formatTextBox;

        /// <param name="regKey">The program's registry key, where NameConvention keeps the pattern.</param>
        /// <param name="flag">Not used by this stand-in.</param>
        public NameFormatForm(string title, string regKey, bool flag)
        {
            convention = new NameConvention(regKey);
            DialogBuilder.Init(this, title, 420);
            formatTextBox = DialogBuilder.AddRow(this, "Name format:", new TextBox(), "formatTextBox", 12, 90);
            Controls.Add(new Label
            {
                Text = "{name} stands for the source file's name, e.g. \"{name}_frame\".",
                Bounds = new Rectangle(102, 38, 306, 30),
            });
            DialogBuilder.AddOkCancel(this, 76).Click += delegate { Store(); };
        }

        public void SetCulture(string culture)
        {
        }

        public void OnSystemThemeChanged(bool visualStylesEnabled)
        {
        }

        /// <summary>Shows the stored pattern each time the dialog appears.</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                formatTextBox.Text = convention.Format;
                DialogBuilder.ClearError(this);
            }
            base.OnVisibleChanged(e);
        }

        void Store()
        {
            string format = formatTextBox.Text.Trim();
            if (format.IndexOfAny(new[] { '/', '\\', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
                DialogBuilder.Refuse(formatTextBox, "The name can't contain / \\ : * ? \" < > |");
            else
                convention.Format = format.Length == 0 ? NameConvention.DefaultFormat : format;
        }
    }

    /// <summary>Builds the dialogs' common parts: the frame, labelled fields and the OK/Cancel row.</summary>
    internal static class DialogBuilder
    {
        public static void Init(Form form, string title, int width)
        {
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.ClientSize = new Size(width, 100);
        }

        /// <summary>Adds a label at the left of row y and the control beside it, up to the right margin.</summary>
        public static T AddRow<T>(Form form, string label, T control, string name, int y, int labelWidth) where T : Control
        {
            form.Controls.Add(new Label { Text = label, Bounds = new Rectangle(12, y + 3, labelWidth - 4, 17) });
            control.Name = name;
            control.Bounds = new Rectangle(12 + labelWidth, y, form.ClientSize.Width - 24 - labelWidth, 20);
            form.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Adds an error line and the OK (DialogResult.OK) and Cancel buttons at row y, and fits the
        /// form's height to them. Returns OK, whose Click handlers may call Refuse to keep the dialog open.
        /// </summary>
        public static Button AddOkCancel(Form form, int y)
        {
            int width = form.ClientSize.Width;
            Button ok = new Button { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(width - 180, y, 80, 25) };
            Button cancel = new Button { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(width - 92, y, 80, 25) };
            Label error = new Label { Name = "errorLabel", ForeColor = Color.Red, Bounds = new Rectangle(12, y, width - 200, 28) };
            form.Controls.AddRange(new Control[] { error, ok, cancel });
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.ClientSize = new Size(width, y + 37);
            return ok;
        }

        /// <summary>Shows message under the fields, focuses field and keeps the dialog open; returns false.</summary>
        public static bool Refuse(Control field, string message)
        {
            Form form = field.FindForm();
            form.Controls["errorLabel"].Text = message;
            form.DialogResult = DialogResult.None;
            field.Focus();
            return false;
        }

        public static void ClearError(Form form)
        {
            form.Controls["errorLabel"].Text = "";
        }
    }
}
