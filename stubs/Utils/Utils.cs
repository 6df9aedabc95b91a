// Replacement for the missing DVDVideoSoft framework (outside code): small helpers. Files and
// folders hand on to System.IO; opening a folder hands on to the desktop's xdg-open when present.
// Plain stand-ins: the finish sounds (no sound device: the request is only recorded) and shutting
// the machine down (logged and recorded, never done).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;

namespace DVDVideoSoft.Utils
{
    public delegate void VoidIntDelegate(int value);

    /// <summary>A combo box entry: shows Text, carries Value.</summary>
    public class ComboBoxItem<T>
    {
        public ComboBoxItem(string text, T value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }
        public T Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    public static class FileUtils
    {
        public enum DvsFolderType { Personal }

        /// <summary>The last folder OpenDirectory was asked to open.</summary>
        public static string LastOpenedDirectory;

        public static string GetDvsFolder(DvsFolderType type, string appName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), appName);
        }

        /// <summary>The path with "_1", "_2", … before its extension: the first that names no file or folder.</summary>
        public static string AppendIndexToFileName(string path)
        {
            int separator = Math.Max(path.LastIndexOf('/'), path.LastIndexOf('\\'));
            int dot = path.LastIndexOf('.');
            if (dot <= separator)
                dot = path.Length;
            for (int i = 1; ; i++)
            {
                string candidate = path.Substring(0, dot) + "_" + i + path.Substring(dot);
                if (!File.Exists(candidate) && !Directory.Exists(candidate))
                    return candidate;
            }
        }

        /// <summary>The user's videos folder, with a trailing separator: callers join names to it.</summary>
        public static string GetMyVideoFolderPath()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
            return (string.IsNullOrEmpty(folder)
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Videos")
                : folder) + Path.DirectorySeparatorChar;
        }

        /// <summary>Characters not allowed in a file name (here or on Windows) become '_'.</summary>
        public static string MakeSafeName(string name)
        {
            char[] invalid = Path.GetInvalidFileNameChars().Concat("<>:\"/\\|?*").ToArray();
            return new string(name.Select(c => invalid.Contains(c) || c < ' ' ? '_' : c).ToArray());
        }

        public static void OpenDirectory(string path)
        {
            LastOpenedDirectory = path;
            string opener = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator)
                .Where(d => d.Length > 0).Select(d => Path.Combine(d, "xdg-open")).FirstOrDefault(File.Exists);
            if (opener == null)
            {
                DvsMain.Log.Info("no desktop opener: " + path);
                return;
            }
            try
            {
                Process.Start(new ProcessStartInfo(opener, "\"" + path.Replace("\"", "\\\"") + "\"") { UseShellExecute = false });
            }
            catch (Exception ex)
            {
                DvsMain.Log.Error("Can't open " + path, ex);
            }
        }

        /// <summary>
        /// Creates the folder and checks that a file can be written in it. The caller falls back to
        /// the alternate folder itself when this answers false.
        /// </summary>
        public static bool CreateDirectoryWithAlternate(string path, string alternate)
        {
            try
            {
                Directory.CreateDirectory(path);
                string probe = Path.Combine(path, Path.GetRandomFileName());
                File.WriteAllText(probe, "");
                File.Delete(probe);
                return true;
            }
            catch (Exception ex)
            {
                DvsMain.Log.Error("Folder can't be written: " + path, ex.Message);
                return false;
            }
        }
    }

    public static class NativeMethods
    {
        public static int IsThemeActive()
        {
            return Application.RenderWithVisualStyles ? 1 : 0;
        }
    }

    public static class GraphicsUtils
    {
        /// <summary>A copy of the part of the bitmap inside the rectangle (clamped); null when nothing is left.</summary>
        public static Image GetBitmapClip(Bitmap bitmap, int x, int y, int w, int h)
        {
            if (bitmap == null)
                return null;
            Rectangle rect = Rectangle.Intersect(new Rectangle(x, y, w, h), new Rectangle(Point.Empty, bitmap.Size));
            return rect.Width > 0 && rect.Height > 0 ? bitmap.Clone(rect, bitmap.PixelFormat) : null;
        }
    }

    /// <summary>Moves and sizes a form's controls when the theme or the DPI changes; subclasses do the work.</summary>
    public class LayoutAdjusterBase
    {
        protected Dictionary<string, int> initialDimensions = new Dictionary<string, int>();
        protected Dictionary<string, Point> initialLocations = new Dictionary<string, Point>();

        public bool Initialized { get; private set; }

        public virtual void Init(Form form)
        {
            Initialized = form != null;
        }

        protected virtual void AdjustOnThemeChange(bool bSet)
        {
        }

        public virtual void AdjustOnDpiChange()
        {
        }

        public virtual void Adjust(bool visualStylesEnabled, bool themeChanged)
        {
            if (themeChanged)
                AdjustOnThemeChange(visualStylesEnabled);
            AdjustOnDpiChange();
        }
    }

    public static class Functions
    {
        public enum FinishSound { Stopped, Success }

        /// <summary>The sound last asked for (no sound is made).</summary>
        public static FinishSound? LastFinishSound;

        /// <summary>True once a shutdown was asked for (the machine is never powered off).</summary>
        public static bool ShutdownRequested;

        public static void PlayFinishSound(FinishSound sound)
        {
            LastFinishSound = sound;
        }

        public static void Shutdown(bool force, bool x)
        {
            ShutdownRequested = true;
            DvsMain.Log.Info("shutdown requested (force=" + force + "); not done by this stand-in");
        }
    }

    public static class Programs
    {
        public enum ID { FreeVideoToAndroidConverter, FreeVideoToApp }

        /// <summary>The name split at its capitals: "Free Video To App".</summary>
        public static string GetHumanName(ID id)
        {
            return Regex.Replace(id.ToString(), "(?<=[a-z0-9])(?=[A-Z])", " ");
        }
    }
}
