using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using welsaVik;
using Xunit;

// Windows Forms under Mono keeps one display connection: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace welsaVik.Tests
{
    /// <summary>
    /// Drives MainForm as a user does: the form as Program creates it, its toolbar buttons and
    /// list menu items found by their Text, and messages pumped as the program's loop would.
    /// </summary>
    static class FormDriver
    {
        public static readonly string OutputFolder =
            Path.GetFullPath(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\obsaViaVideo");

        public static MainForm Open()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static ToolStripItem Button(MainForm form, string text)
        {
            ToolStrip toolStrip = form.Controls.OfType<ToolStrip>().Single();
            return toolStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == text);
        }

        public static ToolStripItem MenuItem(MainForm form, string text)
        {
            ContextMenuStrip menu = (ContextMenuStrip)typeof(MainForm)
                .GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(field => field.FieldType == typeof(ContextMenuStrip)).GetValue(form);
            return menu.Items.Cast<ToolStripItem>().Single(item => item.Text == text);
        }

        public static ListView List(MainForm form)
        {
            return form.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<ListView>().Single();
        }

        public static void PressKey(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        public static bool PumpUntil(Func<bool> done, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Starts a timer that hands the first open dialog of type T to look, then closes it. The
        /// caller runs the step that opens the dialog and pumps messages.
        /// </summary>
        public static System.Windows.Forms.Timer CloseWhenShown<T>(Action<T> look) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog != null)
                {
                    timer.Stop();
                    look(dialog);
                    dialog.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Makes a test clip with ffmpeg: a test picture and a tone.
        /// </summary>
        public static void MakeClip(string path, int seconds, string size)
        {
            ProcessStartInfo info = new ProcessStartInfo("ffmpeg",
                "-nostdin -v error -y -f lavfi -i testsrc=duration=" + seconds + ":size=" + size +
                ":rate=25 -f lavfi -i sine=duration=" + seconds + " -shortest \"" + path + "\"");
            info.UseShellExecute = false;
            using (Process process = Process.Start(info))
            {
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }
    }
}
