// Replacement for the missing DVDVideoSoft framework (outside code): the conversion progress window.
// Plain stand-in built on WinForms (a list of coloured lines, two progress bars, Open folder / Cancel).
using System;
using System.Drawing;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.Utils;

namespace DVDVideoSoft.DialogForms
{
    public interface IProgressDlg
    {
        void SetProgress(int progress);
        void SetTotalProgress(int progress);
        void RemoveLastProcessString();
        void AddProcessString(ProcessingString s);
        Color GetColor(ProgressColorKind kind);
    }

    public enum ProgressColorKind { Current, Error }

    /// <summary>ProgressSimple: the item bar only; ProgressDetailed: item and total bars; Completed: bars full, Cancel becomes Close.</summary>
    public enum ProgressDisplayMode { ProgressSimple, ProgressDetailed, Completed }

    /// <summary>One line of the progress window.</summary>
    public class ProcessingString
    {
        /// <summary>InProgress: the "Converting..." marker; Success: the closing success line.</summary>
        public enum StringKind { InProgress, Success }

        public ProcessingString(string text, Color color)
        {
            Text = text;
            Color = color;
        }

        public ProcessingString(StringKind kind)
            : this(kind == StringKind.InProgress ? "Converting..." : "Conversion completed successfully.",
                kind == StringKind.InProgress ? SystemColors.GrayText : Color.Green)
        {
        }

        public string Text { get; set; }
        public Color Color { get; set; }
        /// <summary>A small icon drawn before the text, or null.</summary>
        internal Icon Icon { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class FormProgress : Form, ILocalizable, IProgressDlg
    {
        public enum CommonIcons { Info, Error }

        const int Gap = 12;

        readonly Action cancel;
        readonly Form owner;
        readonly ListBox lines;
        readonly ProgressBar itemProgress;
        readonly ProgressBar totalProgress;
        readonly Label totalLabel;
        readonly Button openFolderButton;
        readonly Button cancelButton;
        ProgressDisplayMode displayMode;
        bool showTotal;
        bool shownOnce;
        string captionBase = "Progress";
        string outputFolder;

        /// <param name="cancel">Called by the Cancel button (or closing the window) while converting.</param>
        public FormProgress(Action cancel, Form owner)
        {
            this.cancel = cancel;
            this.owner = owner;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(460, 300);
            Text = captionBase;

            lines = new ListBox
            {
                Name = "lines",
                Bounds = new Rectangle(Gap, Gap, 436, 150),
                DrawMode = DrawMode.OwnerDrawFixed,
                ItemHeight = 18,
                IntegralHeight = false,
                SelectionMode = SelectionMode.None,
                BackColor = SystemColors.Window,
            };
            lines.DrawItem += DrawLine;
            Label itemLabel = new Label { Text = "Current file:", Bounds = new Rectangle(Gap, 170, 436, 16) };
            itemProgress = new ProgressBar { Name = "itemProgress", Bounds = new Rectangle(Gap, 188, 436, 18) };
            totalLabel = new Label { Text = "Total:", Bounds = new Rectangle(Gap, 212, 436, 16) };
            totalProgress = new ProgressBar { Name = "totalProgress", Bounds = new Rectangle(Gap, 230, 436, 18) };
            openFolderButton = new Button { Name = "openFolderButton", Text = "Open folder", Bounds = new Rectangle(Gap, 0, 100, 25) };
            openFolderButton.Click += delegate { FileUtils.OpenDirectory(outputFolder); };
            cancelButton = new Button { Name = "cancelButton", Text = "Cancel", Bounds = new Rectangle(358, 0, 90, 25) };
            cancelButton.Click += delegate { CancelOrClose(); };
            Controls.AddRange(new Control[] { lines, itemLabel, itemProgress, totalLabel, totalProgress, openFolderButton, cancelButton });
            CancelButton = cancelButton;
            ArrangeBars();
            if (owner != null)
                Owner = owner;
        }

        /// <summary>When true the title shows the percentage done after the caption base.</summary>
        public bool ShowProgressInCaption { get; set; }

        public ProgressDisplayMode DisplayMode
        {
            get { return displayMode; }
            set
            {
                displayMode = value;
                if (value == ProgressDisplayMode.Completed)
                {
                    itemProgress.Value = 100;
                    totalProgress.Value = 100;
                    cancelButton.Text = "Close";
                }
                else
                {
                    showTotal = value == ProgressDisplayMode.ProgressDetailed;
                    cancelButton.Text = "Cancel";
                }
                ArrangeBars();
                UpdateCaption();
            }
        }

        /// <summary>Sets the title's base; updateNow false leaves the title as it is until the next progress change.</summary>
        public void SetCaptionBase(string caption, bool updateNow)
        {
            captionBase = caption;
            if (updateNow)
                UpdateCaption();
        }

        /// <summary>
        /// Shows the window non-modally over its owner; outputFolder is what Open folder opens. Form
        /// raises Shown only the first time, so showing the window again raises it here: the engine
        /// listens to Shown for each run.
        /// </summary>
        public void ShowProgressForm(string outputFolder)
        {
            this.outputFolder = outputFolder;
            openFolderButton.Enabled = !string.IsNullOrEmpty(outputFolder);
            if (Visible)
            {
                Activate();
                return;
            }
            if (owner != null && owner.Visible)
                Location = new Point(owner.Left + (owner.Width - Width) / 2, owner.Top + (owner.Height - Height) / 2);
            bool again = shownOnce;
            Show();
            shownOnce = true;
            if (again)
                OnShown(EventArgs.Empty);
        }

        /// <summary>Hides the window and empties the lines and the bars.</summary>
        public void HideAndClear()
        {
            Hide();
            lines.Items.Clear();
            itemProgress.Value = 0;
            totalProgress.Value = 0;
            UpdateCaption();
        }

        public void SetProgress(int progress)
        {
            itemProgress.Value = Math.Max(0, Math.Min(100, progress));
            UpdateCaption();
        }

        public void SetTotalProgress(int progress)
        {
            totalProgress.Value = Math.Max(0, Math.Min(100, progress));
            UpdateCaption();
        }

        public void AddProcessString(ProcessingString s)
        {
            lines.Items.Add(s);
            lines.TopIndex = lines.Items.Count - 1;
        }

        public void AddProcessString(string text, CommonIcons icon, Color color)
        {
            AddProcessString(new ProcessingString(text, color)
            {
                Icon = icon == CommonIcons.Error ? SystemIcons.Error : SystemIcons.Information,
            });
        }

        /// <summary>Removes the last line, if any.</summary>
        public void RemoveLastProcessString()
        {
            if (lines.Items.Count > 0)
                lines.Items.RemoveAt(lines.Items.Count - 1);
        }

        public Color GetColor(ProgressColorKind kind)
        {
            return kind == ProgressColorKind.Error ? Color.Red : SystemColors.WindowText;
        }

        /// <summary>The texts are English only; nothing to change.</summary>
        public void SetCulture(string culture)
        {
        }

        public void OnSystemThemeChanged(bool visualStylesEnabled)
        {
        }

        /// <summary>Closing the window by hand acts as the Cancel/Close button; it is hidden, not disposed.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing && !e.Cancel)
            {
                e.Cancel = true;
                CancelOrClose();
            }
        }

        void CancelOrClose()
        {
            if (displayMode != ProgressDisplayMode.Completed && cancel != null)
                cancel();
            HideAndClear();
        }

        void ArrangeBars()
        {
            totalLabel.Visible = showTotal;
            totalProgress.Visible = showTotal;
            int top = (showTotal ? totalProgress.Bottom : itemProgress.Bottom) + Gap;
            openFolderButton.Top = top;
            cancelButton.Top = top;
            ClientSize = new Size(ClientSize.Width, cancelButton.Bottom + Gap);
        }

        void UpdateCaption()
        {
            int percent = showTotal && displayMode != ProgressDisplayMode.Completed ? totalProgress.Value : itemProgress.Value;
            Text = ShowProgressInCaption ? captionBase + " - " + percent + "%" : captionBase;
        }

        void DrawLine(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= lines.Items.Count)
                return;
            ProcessingString line = (ProcessingString)lines.Items[e.Index];
            Rectangle r = e.Bounds;
            if (line.Icon != null)
            {
                e.Graphics.DrawIcon(line.Icon, new Rectangle(r.Left + 1, r.Top + 1, 16, 16));
                r = new Rectangle(r.Left + 20, r.Top, r.Width - 20, r.Height);
            }
            TextRenderer.DrawText(e.Graphics, line.Text, e.Font, r, line.Color,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
    }
}
