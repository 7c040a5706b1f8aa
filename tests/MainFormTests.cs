/*
 * Drives the main window's file list through its public methods and through FormDriver calls that
 * name menu items and toolbar buttons by their captions. Each test opens a fresh form inside a
 * using block so it is disposed afterwards. It writes zero-filled temporary files and feeds them
 * through AddFiles the way the Add Files command would. It then asserts on the rows' subitems:
 * name, size, profile label, output folder and progress.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace welsaVik.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Writes a zero-filled file of the given size into the temp folder and returns its full
        /// path; an existing file of that name is overwritten, so tests can reuse the same name.
        /// </summary>
        private static string TempFile(string name, int bytes)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllBytes(path, new byte[bytes]);
            return path;
        }

        /// <summary>
        /// Adds files as Add Files does after its dialog: the supported ones become rows.
        /// </summary>
        private static void AddFiles(MainForm form, params string[] files)
        {
            foreach (string file in files)
            {
                // Files whose extension SupportFormat rejects are skipped without any error, as
                // notes.txt and noext are in the first test.
                if (form.SupportFormat(file))
                    form.AddFileIntoList(file);
            }
        }

        [Fact]
        public void AddFiles_KeepsVideoFilesAsRows()
        {
            using (MainForm form = FormDriver.Open())
            {
                Assert.True(Directory.Exists(FormDriver.OutputFolder));
                foreach (string ext in new[] { ".3gp", ".avi", ".flv", ".mov", ".mp4", ".mpeg", ".mpg", ".wmv" })
                    Assert.True(form.SupportFormat("clip" + ext));
                // An upper-case name is expected to pass too, so the extension check must not
                // depend on letter case.
                Assert.True(form.SupportFormat("CLIP.AVI"));

                // Only clip.avi of the three has a supported extension, so exactly one row must
                // result.
                AddFiles(form, TempFile("clip.avi", 3000), TempFile("notes.txt", 10), TempFile("noext", 10));

                ListView list = FormDriver.List(form);
                ListViewItem row = Assert.Single(list.Items.Cast<ListViewItem>());
                Assert.Equal("clip.avi", row.SubItems[0].Text);
                // 3000 bytes is about 2.93 KiB, and the expected "2KB" shows the size is divided
                // by 1024 and truncated rather than rounded.
                Assert.Equal("2KB", row.SubItems[1].Text);
                Assert.Equal("Wait...", row.SubItems[2].Text);
                // GetFullPath normalises the stored folder text before it is compared with the
                // driver's output folder.
                Assert.Equal(FormDriver.OutputFolder, Path.GetFullPath(row.SubItems[3].Text));
                Assert.Equal("0", row.SubItems[4].Text);
                // Progress is held twice, as display text and as an integer Tag, and both must
                // start at zero.
                Assert.Equal(0, row.SubItems[4].Tag);
            }
        }

        [Fact]
        public void DelFilesAndDeleteKey_RemoveSelectedRows()
        {
            using (MainForm form = FormDriver.Open())
            {
                string clip = TempFile("clip.avi", 10);
                // The same path is added three times, and the count of 2 after one removal shows
                // duplicates are kept as separate rows.
                AddFiles(form, clip, clip, clip);
                ListView list = FormDriver.List(form);

                list.Items[0].Selected = true;
                FormDriver.MenuItem(form, "Del Files").PerformClick();
                Assert.Equal(2, list.Items.Count);

                list.Items[1].Selected = true;
                // The Delete key on the list removes the selected row just as the menu command
                // does, and the remaining row is left unselected.
                FormDriver.PressKey(list, Keys.Delete);
                Assert.False(Assert.Single(list.Items.Cast<ListViewItem>()).Selected);
            }
        }

        [Fact]
        public void SelectAllAndNone_EnableStartConvertOnlyWithASelection()
        {
            using (MainForm form = FormDriver.Open())
            {
                string clip = TempFile("clip.avi", 10);
                AddFiles(form, clip, clip);
                ListView list = FormDriver.List(form);
                ToolStripItem start = FormDriver.Button(form, "Start Convert");
                // Rows exist but none is selected, so Start Convert must still be disabled.
                Assert.False(start.Enabled);

                FormDriver.MenuItem(form, "Select All").PerformClick();
                Assert.Equal(2, list.SelectedItems.Count);
                Assert.True(start.Enabled);
                // The menu item and the toolbar button must follow the same selection state.
                Assert.True(FormDriver.MenuItem(form, "Start Convert").Enabled);

                FormDriver.MenuItem(form, "Select None").PerformClick();
                Assert.Empty(list.SelectedItems);
                Assert.False(start.Enabled);
                Assert.False(FormDriver.MenuItem(form, "Start Convert").Enabled);
            }
        }

        [Fact]
        public void ProfileButton_RelabelsSelectedRowsAndResetsProgress()
        {
            using (MainForm form = FormDriver.Open())
            {
                string clip = TempFile("clip.avi", 10);
                AddFiles(form, clip, clip);
                ListView list = FormDriver.List(form);
                // Progress is set to 40 in both text and Tag so that the reset to 0 can be seen.
                list.Items[0].SubItems[4].Text = "40";
                list.Items[0].SubItems[4].Tag = 40;

                list.Items[0].Selected = true;
                // The profile applies only to selected rows, so the unselected second row keeps
                // its "Wait..." label.
                FormDriver.Button(form, "iPhone").PerformClick();

                Assert.Equal("All to iPhone", list.Items[0].SubItems[2].Text);
                Assert.Equal("0", list.Items[0].SubItems[4].Text);
                Assert.Equal(0, list.Items[0].SubItems[4].Tag);
                Assert.Equal("Wait...", list.Items[1].SubItems[2].Text);
            }
        }

        [Fact]
        public void About_OpensItsDialogWithTheVersion()
        {
            using (MainForm form = FormDriver.Open())
            {
                string shown = null;
                // The callback is registered before the click so it can capture the dialog's
                // control texts when it appears; if no AboutForm appears, shown stays null and the
                // asserts fail.
                FormDriver.CloseWhenShown<AboutForm>(dialog =>
                    shown = string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)));

                FormDriver.Button(form, "About").PerformClick();

                Assert.Contains("welsaVik", shown);
                Assert.Contains(MainForm.m_strVersion, shown);
            }
        }
    }
}
