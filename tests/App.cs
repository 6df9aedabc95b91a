using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using FreeVideoToApp;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FreeVideoToApp.Tests
{
    /// <summary>
    /// Starts the program's main window the way Program does, on one UI thread, against a fresh
    /// settings key and user folder; reaches the form's parts by name and answers its dialogs.
    /// </summary>
    static class App
    {
        public const string Key = @"Software\FreeVideoToApp";
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "fvta-tests-" + Process.GetCurrentProcess().Id);
        public static readonly string Out = Path.Combine(Dir, "out");
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        static App()
        {
            Thread ui = new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); });
            ui.IsBackground = true;
            ui.Start();
        }

        /// <summary>Runs a test body on the UI thread and rethrows what it threw.</summary>
        public static void Ui(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            queue.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            done.Wait();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Clears the settings and the user's presets copy, then starts a Main.</summary>
        public static Main Start(Action<RegistryKey> settings = null, bool keepSettings = false)
        {
            if (!keepSettings)
            {
                Registry.CurrentUser.DeleteSubKeyTree(Key, false);
                string user = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FreeVideoToApp");
                if (Directory.Exists(user))
                    Directory.Delete(user, true);
                if (Directory.Exists(Out))
                    Directory.Delete(Out, true);
                Directory.CreateDirectory(Out);
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
                    key.SetValue("OutputFolder", Out + "\\");
            }
            if (settings != null)
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
                    settings(key);
            Main main = new Main();
            main.Init(false);
            // The runner's own arguments are no files for the program to take.
            Set(main, "firstActivation", false);
            main.Show();
            Pump(() => false, 300);
            return main;
        }

        public static void Pump(Func<bool> until, int ms = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object o, string name)
        {
            return (T)Find(o.GetType(), name).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            Find(o.GetType(), name).SetValue(o, value);
        }

        static FieldInfo Find(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f;
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null)
                    return m.Invoke(o, args);
            }
            throw new MissingMethodException(name);
        }

        /// <summary>When a modal window that fits opens, hands it to answer (on the UI thread).</summary>
        public static void OnDialog(Func<Form, bool> fits, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && f.Visible && fits(f))
                    {
                        timer.Dispose();
                        answer(f);
                        return;
                    }
            };
            timer.Start();
        }

        /// <summary>Answers the next file or folder dialog with the given files, as a user would.</summary>
        public static void Choose(CommonDialog dialog, params string[] files)
        {
            OnDialog(f => f == Get<Form>(dialog, "form"), f =>
            {
                if (dialog is FolderBrowserDialog)
                    Set(dialog, "selectedPath", files[0]);
                else
                    Get<ComboBox>(dialog, "fileNameComboBox").Text = string.Join(" ", Array.ConvertAll(files, n => "\"" + n + "\""));
                Get<Button>(dialog, dialog is FolderBrowserDialog ? "okButton" : "openSaveButton").PerformClick();
            });
        }

        /// <summary>Presses Add files and answers its dialog with the given files.</summary>
        public static void Add(Main main, params string[] files)
        {
            Choose(Get<OpenFileDialog>(main, "AddFilesDialog"), files);
            Get<Button>(main, "AddFilesButton").PerformClick();
        }

        /// <summary>Closes the next message box and hands its text to read.</summary>
        public static void OnMessage(Action<string> read)
        {
            OnDialog(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                read(Get<string>(f, "msgbox_text"));
                f.Close();
            });
        }

        /// <summary>A test video (with a sine sound) made by ffmpeg, once a run.</summary>
        public static string Video(string name, int seconds = 2)
        {
            string path = Path.Combine(Dir, name);
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(Dir);
                Process p = Process.Start(new ProcessStartInfo("ffmpeg",
                    "-v error -y -f lavfi -i testsrc=duration=" + seconds + ":size=160x120:rate=10 -f lavfi -i sine=duration=" + seconds
                    + " -shortest -metadata title=Clip \"" + path + "\"") { UseShellExecute = false });
                p.WaitForExit();
            }
            return path;
        }
    }
}
