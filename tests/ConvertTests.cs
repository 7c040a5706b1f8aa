using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace welsaVik.Tests
{
    public class ConvertTests
    {
        private static bool Unlocked(MainForm form)
        {
            return !form.bLockListView;
        }

        [Fact]
        public void StartConvert_ConvertsEachFileWithItsProfileIntoTheOutputFolder()
        {
            // Toolbar button, and the extension its profile gives.
            Dictionary<string, string> profiles = new Dictionary<string, string>
            {
                { "iPhone", ".mp4" }, { "iPod", ".mp4" }, { "PSP", ".mp4" }, { "Zune", ".mp4" },
                { "avi", ".avi" }, { "mp4", ".mp4" }, { "mpeg", ".mpg" }, { "wmv", ".wmv" },
            };
            using (MainForm form = FormDriver.Open())
            {
                ListView list = FormDriver.List(form);
                foreach (string button in profiles.Keys)
                {
                    string clip = Path.Combine(Path.GetTempPath(), "welsaVikTest_" + button + ".avi");
                    FormDriver.MakeClip(clip, 1, "320x240");
                    form.AddFileIntoList(clip);
                    list.SelectedItems.Clear();
                    list.Items[list.Items.Count - 1].Selected = true;
                    FormDriver.Button(form, button).PerformClick();
                }
                FormDriver.MenuItem(form, "Select All").PerformClick();

                FormDriver.Button(form, "Start Convert").PerformClick();
                Assert.False(FormDriver.Button(form, "iPhone").Enabled);
                Assert.True(FormDriver.MenuItem(form, "Cancel Convert").Enabled);
                Assert.True(FormDriver.PumpUntil(() => Unlocked(form), 240));

                foreach (ListViewItem row in list.Items)
                {
                    string button = row.Text.Substring("welsaVikTest_".Length).Replace(".avi", "");
                    string output = Path.Combine(FormDriver.OutputFolder, "welsaVikTest_" + button + profiles[button]);
                    Assert.True(File.Exists(output), output);
                    Assert.True(new FileInfo(output).Length > 0);
                    File.Delete(output);
                    Assert.Equal("100", row.SubItems[4].Text);
                    Assert.Equal(100, row.SubItems[4].Tag);
                }
                Assert.True(FormDriver.Button(form, "Start Convert").Enabled);
                Assert.True(FormDriver.Button(form, "iPhone").Enabled);
                Assert.False(FormDriver.MenuItem(form, "Cancel Convert").Enabled);
            }
        }

        [Fact]
        public void StartConvert_FileThatIsNoVideo_EndsInErrorAndUnlocks()
        {
            using (MainForm form = FormDriver.Open())
            {
                string file = Path.Combine(Path.GetTempPath(), "welsaVikTest_text.avi");
                File.WriteAllText(file, "no video here");
                form.AddFileIntoList(file);
                ListView list = FormDriver.List(form);
                list.Items[0].Selected = true;
                FormDriver.Button(form, "avi").PerformClick();

                FormDriver.MenuItem(form, "Start Convert").PerformClick();
                Assert.True(FormDriver.PumpUntil(() => Unlocked(form), 60));

                Assert.Equal("Error...", list.Items[0].SubItems[2].Text);
                Assert.Equal(0, list.Items[0].SubItems[4].Tag);
                Assert.True(FormDriver.Button(form, "Start Convert").Enabled);
            }
        }

        [Fact]
        public void CancelConvert_EndsTheRunningFileAndTheBatch()
        {
            using (MainForm form = FormDriver.Open())
            {
                string clip = Path.Combine(Path.GetTempPath(), "welsaVikTest_long.avi");
                FormDriver.MakeClip(clip, 120, "640x480");
                form.AddFileIntoList(clip);
                form.AddFileIntoList(clip);
                ListView list = FormDriver.List(form);
                FormDriver.MenuItem(form, "Select All").PerformClick();
                FormDriver.Button(form, "iPhone").PerformClick();

                FormDriver.Button(form, "Start Convert").PerformClick();
                Assert.True(FormDriver.PumpUntil(() => (int)list.Items[0].SubItems[4].Tag > 0, 60));
                FormDriver.MenuItem(form, "Cancel Convert").PerformClick();
                Assert.True(FormDriver.PumpUntil(() => Unlocked(form), 30));

                Assert.Equal("Error...", list.Items[0].SubItems[2].Text);
                // The second file never started.
                Assert.Equal("All to iPhone", list.Items[1].SubItems[2].Text);
                Assert.Equal(0, list.Items[1].SubItems[4].Tag);
                Assert.True(FormDriver.Button(form, "Start Convert").Enabled);
                File.Delete(Path.Combine(FormDriver.OutputFolder, "welsaVikTest_long.mp4"));
            }
        }
    }
}
