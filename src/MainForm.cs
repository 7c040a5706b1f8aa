/*
 * Keeps a list of video files, lets the user tag selected rows with a conversion profile, and
 * converts the tagged rows one at a time through AudioVideoConverter. Each row stores its state in
 * five sub-items by index: 0 is the file name, with the source directory in its Tag; 1 is the
 * size; 2 is the profile or state text; 3 is the output folder; 4 is the progress text, with an
 * int percentage in its Tag. A start handler copies eligible selected rows into m_List, sets
 * nCurrent and Current, locks the UI with DisableAll and calls StartConvertVideoFile. After that,
 * the converter's Complete and ErrorState events move to the next row, and after the last row they
 * clear m_List and call EnableAll. When the form loads, a one-shot timer starts a version check
 * whose JSON reply may open an update dialog on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using welsaVik.JSON;
using welsaVik.Net;

namespace welsaVik
{
    public partial class MainForm : Form
    {
          /// <summary>
          /// Binds the ANSI entry point of ShellExecute, so the string arguments are marshaled as
          /// ANSI text; the return value is passed through unchanged.
          /// </summary>
          [DllImport("shell32.dll", EntryPoint = "ShellExecuteA")]
        public static extern int ShellExecute(int hwnd,
                                           string lpOperation,
                                           string lpFile,
                                           string lpParameters,
                                           string lpDirectory,
                                           int nShowCmd);

        /// <summary>
        /// m_This is assigned before the designer code runs so the static reference exists as soon
        /// as construction starts, and CheckFolder makes sure the output folder exists before any
        /// file can be added.
        /// </summary>
        public MainForm()
        {
            m_This = this;
            InitializeComponent();
            CheckFolder();
        }

        /// <summary>
        /// Volume handed to the converter as text; StartConvertVideoFile resets it to 255 on every
        /// call, so any other value set here does not carry into a conversion.
        /// </summary>
        public int AudioVolume = 255;

        /// <summary>
        /// The converter for the row being converted; StartConvertVideoFile disposes it and builds
        /// a fresh one for each file.
        /// </summary>
        public AudioVideoConverter m_AVC;
        /// <summary>
        /// Queue of rows for the current batch; start handlers append to it, and it is emptied only
        /// when the last row completes or fails.
        /// </summary>
        public List<ListViewItem> m_List;
        /// <summary>
        /// Index into m_List of the row being converted; the Complete and ErrorState handlers
        /// increment it before checking it against m_List.Count.
        /// </summary>
        public int nCurrent;
        /// <summary>
        /// True while a batch runs; the key, mouse and selection handlers check it before acting on
        /// the list.
        /// </summary>
        public bool bLockListView;

        /// <summary>
        /// Static handle to the form, used by DoVersionCheck to marshal the update dialog onto the
        /// UI thread.
        /// </summary>
        public static MainForm m_This = null;

        /// <summary>
        /// The row the converter events write progress and error state into; it is always
        /// m_List[nCurrent] during a batch.
        /// </summary>
        public static ListViewItem Current = null;

        /// <summary>
        /// The progress bar image, read once: each read of the resource decodes a new bitmap.
        /// </summary>
        private static readonly Bitmap ProgressImage = global::welsaVik.Properties.Resources.Progress;

        /// <summary>
        /// Compared as a string against the version field of the check reply in DoVersionCheck.
        /// </summary>
        public static string m_strVersion = "1.0.1";

        /// <summary>
        /// Created on the first CheckTimer tick and kept in a static field for the lifetime of the
        /// process.
        /// </summary>
        public static AppUserAgent userAgent = null;
        /// <summary>
        /// Both values are filled only when the reply reports a newer version, and
        /// ShowCheckVersionMessage reads them afterwards.
        /// </summary>
        public JsonString m_message = null;
        public JsonString m_url = null;

        /// <summary>
        /// Creates the output folder under the user's Personal folder if it is missing;
        /// AddFileIntoList builds the same path for each row's output column.
        /// </summary>
        public void CheckFolder()
        {
            string SaveFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if ( !Directory.Exists( SaveFilePath + "\\obsaViaVideo" ) )
            {
                Directory.CreateDirectory(SaveFilePath + "\\obsaViaVideo");
            }
        }

        /// <summary>
        /// Empty handler for clicks on the context menu; the menu items do their work in their own
        /// Click handlers.
        /// </summary>
        private void contextMenuxFast_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Same flow as ButtonAddFile_Click: the user picks several files, and each one that
        /// SupportFormat accepts becomes a new row.
        /// </summary>
        private void MenuItemAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgOpenFile = new OpenFileDialog();
            // The filter only narrows what the dialog shows; with "All files" picked,
            // SupportFormat still drops unsupported extensions.
            dlgOpenFile.Filter = "All video files|*.3gp;*.avi;*.flv;*.mov;*.mpeg;*.mpg;*.mp4;*.wmv|flv files (*.flv)|*.flv|mp4 files (*.mp4)|*.mp4|3gp files (*.3gp)|*.3gp|All files (*.*)|*.*";
            dlgOpenFile.Title = "Open Video File";
            dlgOpenFile.Multiselect = true;

            DialogResult dlgRet = dlgOpenFile.ShowDialog();
            if (dlgRet == DialogResult.OK)
            {
                foreach (string strFileName in dlgOpenFile.FileNames)
                {
                    // Rejected files are skipped with no message, so a selection with no supported
                    // files adds nothing.
                    if (SupportFormat(strFileName) == true)
                    {
                        AddFileIntoList(strFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Accepts a file when its lower-cased extension contains any of the listed extensions; the
        /// checks are independent and any match sets the result.
        /// </summary>
        public bool SupportFormat(string FileName)
        {
            bool bRet = false;
            // GetExtension returns an empty string for a name with no extension, and then none of
            // the checks match and the result is false.
            string strExt = Path.GetExtension(FileName).ToLowerInvariant();
            // These are substring tests, so ".mp4v" passes through the ".mp4" check, while ".mpeg"
            // passes only through its own check because it does not contain ".mpg".
            if (strExt.Contains(".3gp"))
            {
                bRet = true;
            }
            if (strExt.Contains(".avi"))
            {
                bRet = true;
            }
            if (strExt.Contains(".flv"))
            {
                bRet = true;
            }
            if (strExt.Contains(".mov"))
            {
                bRet = true;
            }
            if (strExt.Contains(".mp4"))
            {
                bRet = true;
            }
            if (strExt.Contains(".mpeg"))
            {
                bRet = true;
            }
            if (strExt.Contains(".mpg"))
            {
                bRet = true;
            }
            if (strExt.Contains(".wmv"))
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Builds a row whose sub-item order is the index contract that every other handler relies
        /// on: 0 name, 1 size, 2 state, 3 output folder, 4 progress.
        /// </summary>
        public void AddFileIntoList(string FileName)
        {
            string SourceFileName = Path.GetFileName(FileName);
            // Only the file name is shown; the directory is stored in the first sub-item's Tag,
            // and StartConvertVideoFile joins the two to rebuild the source path.
            ListViewItem item = new ListViewItem(SourceFileName);

            //Add Directory
            item.SubItems[0].Tag = Path.GetDirectoryName(FileName);

            //Add File Size
            FileInfo fi = new FileInfo(FileName);
            // Integer division truncates: 1,536,000 bytes gives "1500KB", and any file under 1024
            // bytes shows "0KB". FileInfo.Length throws if the file has vanished since it was
            // picked.
            item.SubItems.Add((fi.Length / 1024).ToString() + "KB");

            //Add sub item
            item.SubItems.Add("Wait...");

            //Add output folder.
            string SaveFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\obsaViaVideo";
            // A new row starts in the "Wait..." state, which the start handlers skip until a
            // profile button replaces that text.
            item.SubItems.Add(SaveFilePath);

            //Add progress
            ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem();
            // The progress sub-item keeps its percentage twice: as text for display and as a boxed
            // int in Tag, which DrawSubItem casts back to int.
            subitem.Text = "0";
            subitem.Tag = 0;
            item.SubItems.Add(subitem);

            // Adding the row does not change the selection, so the Start button stays as
            // ItemSelectionChanged last set it.
            VideoFileListView.Items.Add( item );
        }

        /// <summary>
        /// Right-click opens the context menu; Start is enabled only when rows are selected, unless
        /// a batch is running.
        /// </summary>
        private void VideoFileListView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // During a batch the menu is shown exactly as DisableAll left it, with Cancel as
                // the only enabled item.
                if (bLockListView == true)
                {
                    contextMenuxFast.Show(VideoFileListView, e.Location);
                    return;
                }
                if (VideoFileListView.SelectedItems.Count == 0)
                {
                    startConvertToolStripMenuItem.Enabled = false;
                }
                else
                {
                    startConvertToolStripMenuItem.Enabled = true;
                }
                contextMenuxFast.Show(VideoFileListView, e.Location);
            }
        }

        /// <summary>
        /// The list view is owner-drawn, so this handler paints every cell: column 4 as a progress
        /// bar with centered percentage text, and the other columns as plain text.
        /// </summary>
        private void VideoFileListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Selected rows get a solid blue background first, so the text or bar is drawn over
            // it.
            if (e.Item.Selected)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(51, 153, 255)))
                    e.Graphics.FillRectangle(brush, e.Bounds);
            }
            
            // This compares references, so it is true only for the progress sub-item that
            // AddFileIntoList put at index 4.
            if (e.SubItem == e.Item.SubItems[4])
            {
                Rectangle Rect = e.Bounds;
                // Bar width is the cell width times the percentage over 100, in integer math: a
                // 180 px cell at 45 gives 180*45/100 = 81 px. The Tag must hold a boxed int or the
                // cast throws.
                Rect.Width = e.Bounds.Width * ((int)e.SubItem.Tag) / 100;

                e.Graphics.DrawImage(ProgressImage, Rect);

                StringFormat strformat = new StringFormat();
                strformat.Alignment = StringAlignment.Center;
                strformat.LineAlignment = StringAlignment.Center; //Vertically

                // The percentage text is centered over the full cell, not over the bar, so it
                // stays in place as the bar grows.
                e.Graphics.DrawString(e.SubItem.Text + "%", e.SubItem.Font,
                    Brushes.Black,
                    e.Bounds, strformat);
                strformat.Dispose();

                using (Pen pen = new Pen(Color.FromArgb(127,161,207)))
                    e.Graphics.DrawRectangle(pen, e.Bounds);
            }
            else
            {
                // Plain cells are drawn from the top-left of the bounds, with no alignment or
                // trimming.
                e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font,
                    Brushes.Black,
                    e.Bounds);
            }
        }

        private void VideoFileListView_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Delete removes the selected rows and F1 opens the output folder of a single selected
        /// row; both are ignored while a batch runs.
        /// </summary>
        private void VideoFileListView_KeyUp(object sender, KeyEventArgs e)
        {
            if (bLockListView) return;

            switch (e.KeyCode)
            {
                // Removal is done through the list view, so a row already queued in m_List is
                // still converted.
                case Keys.Delete:
                    {
                        foreach (ListViewItem item in VideoFileListView.SelectedItems)
                        {
                            VideoFileListView.Items.Remove(item);
                        }
                    break;
                }
            }
            // Process.Start on a folder path opens it in the shell; this needs exactly one
            // selected row.
            if (e.KeyCode == Keys.F1)
            {
                if (VideoFileListView.SelectedItems.Count == 1)
                {
                    System.Diagnostics.Process.Start(VideoFileListView.SelectedItems[0].SubItems[3].Text);
                }
            }
        }

        /// <summary>
        /// Selecting every row raises ItemSelectionChanged for each row, which turns the Start
        /// controls on.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.Items)
            {
                item.Selected = true;
            }
        }

        private void selectNoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.Items)
            {
                item.Selected = false;
            }
        }

        /// <summary>
        /// Profile buttons write a label into the state column and reset progress to 0;
        /// StartConvertVideoFile later matches that label text exactly to choose the settings.
        /// </summary>
        private void ButtoniPhone_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.SelectedItems)
            {
                item.SubItems[2].Text = "All to iPhone";
                item.SubItems[4].Text = "0";
                item.SubItems[4].Tag = 0;
            }
        }

        private void ButtoniPod_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.SelectedItems)
            {
                item.SubItems[2].Text = "All to iPod";
                item.SubItems[4].Text = "0";
                item.SubItems[4].Tag = 0;
            }
        }

        private void ButtonPSP_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.SelectedItems)
            {
                item.SubItems[2].Text = "All to PSP";
                item.SubItems[4].Text = "0";
                item.SubItems[4].Tag = 0;
            }
        }

        private void ButtonZune_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.SelectedItems)
            {
                item.SubItems[2].Text = "All to Zune";
                item.SubItems[4].Text = "0";
                item.SubItems[4].Tag = 0;
            }
        }

        /// <summary>
        /// Sets the BlackBerry label, which the switch in StartConvertVideoFile matches to apply
        /// its settings.
        /// </summary>
        private void ButtonBlackBerry_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.SelectedItems)
            {
                item.SubItems[2].Text = "All to BlackBerry";
                item.SubItems[4].Text = "0";
                item.SubItems[4].Tag = 0;
            }
        }

        private void ButtonAvi_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.SelectedItems)
            {
                item.SubItems[2].Text = "All to avi";
                item.SubItems[4].Text = "0";
                item.SubItems[4].Tag = 0;
            }
        }

        /// <summary>
        /// Sets the 3gp label, which the switch matches to choose the .3gp extension and its
        /// settings.
        /// </summary>
        private void Button3GP_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.SelectedItems)
            {
                item.SubItems[2].Text = "All to 3gp";
                item.SubItems[4].Text = "0";
                item.SubItems[4].Tag = 0;
            }
        }

        private void ButtonMp4_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.SelectedItems)
            {
                item.SubItems[2].Text = "All to mp4";
                item.SubItems[4].Text = "0";
                item.SubItems[4].Tag = 0;
            }
        }

        private void ButtonMPEG_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.SelectedItems)
            {
                item.SubItems[2].Text = "All to mpg";
                item.SubItems[4].Text = "0";
                item.SubItems[4].Tag = 0;
            }
        }

        private void ButtonWmv_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.SelectedItems)
            {
                item.SubItems[2].Text = "All to wmv";
                item.SubItems[4].Text = "0";
                item.SubItems[4].Tag = 0;
            }
        }

        /// <summary>
        /// Queues every selected row that has a profile label, resets its progress, and starts the
        /// first conversion; StartConvert_Click and ButtonStartConvert_Click run the same steps.
        /// </summary>
        private void startConvertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.SelectedItems)
            {
                // Rows still at "Wait..." have no profile, and rows at "Error..." failed earlier;
                // pressing a profile button again makes them eligible.
                if (!item.SubItems[2].Text.Equals("Wait...") && !item.SubItems[2].Text.Equals("Error..."))
                {
                    if (m_List == null)
                        m_List = new List<ListViewItem>();
                    item.SubItems[4].Text = "0";
                    item.SubItems[4].Tag = 0;
                    // Items are appended, so a row selected twice across starts can appear twice
                    // in the queue.
                    m_List.Add(item);
                }
            }
            // With nothing eligible selected, the UI stays unlocked and no converter is created.
            if (m_List != null && m_List.Count > 0)
            {
                nCurrent = 0;
                Current = m_List[nCurrent];

                // The UI must be locked before the first conversion starts, so the list cannot
                // change while the events walk m_List.
                DisableAll();
                StartConvertVideoFile();
            }
        }

        /// <summary>
        /// Locks the list handlers through bLockListView and disables every button and menu item
        /// that could change the list or start a batch.
        /// </summary>
        public void DisableAll()
        {
            bLockListView = true;
            ButtonStartConvert.Enabled = false;
            ButtoniPhone.Enabled = false;
            ButtoniPod.Enabled = false;
            ButtonPSP.Enabled = false;
            ButtonZune.Enabled = false;
            ButtonAddFile.Enabled = false;

            ButtonAvi.Enabled = false;
            ButtonMp4.Enabled = false;
            ButtonMPEG.Enabled = false;
            ButtonWmv.Enabled = false;


            // Only Cancel stays usable during a batch.
            MenuItemAdd.Enabled = false;
            MenuItemDel.Enabled = false;
            selectAllToolStripMenuItem.Enabled = false;
            selectNoneToolStripMenuItem.Enabled = false;
            startConvertToolStripMenuItem.Enabled = false;
            cancelConvertToolStripMenuItem.Enabled = true;
        }
        /// <summary>
        /// Reverses DisableAll after a batch ends; Cancel goes back to disabled.
        /// </summary>
        public void EnableAll()
        {
            bLockListView = false;
            // Start is enabled here whatever the selection is; the next ItemSelectionChanged
            // brings it back in line with the selection.
            ButtonStartConvert.Enabled = true;
            ButtoniPhone.Enabled = true;
            ButtoniPod.Enabled = true;
            ButtonPSP.Enabled = true;
            ButtonZune.Enabled = true;
            ButtonAddFile.Enabled = true;

            ButtonAvi.Enabled = true;
            ButtonMp4.Enabled = true;
            ButtonMPEG.Enabled = true;
            ButtonWmv.Enabled = true;

            MenuItemAdd.Enabled = true;
            MenuItemDel.Enabled = true;
            selectAllToolStripMenuItem.Enabled = true;
            selectNoneToolStripMenuItem.Enabled = true;
            startConvertToolStripMenuItem.Enabled = true;
            cancelConvertToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Runs StartConvertVideoFile on a thread-pool thread instead of the caller's thread, using
        /// the same shared Current and m_AVC.
        /// </summary>
        public void AsyncStartConvertVideoFile()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(WaitCallbackMethod));
        }
        /// <summary>
        /// The state argument is ignored; the row to convert is read from Current.
        /// </summary>
        private void WaitCallbackMethod(Object data)
        {
            StartConvertVideoFile();
        }
        /// <summary>
        /// Splits "WxH" and parses both parts, so a value like "480x320" passes, while a missing
        /// 'x' or a non-integer part throws; the input string is returned unchanged.
        /// </summary>
        private string SetSize(string size)
        {
            string [] strSplit = size.Split('x');
            int nWidth = int.Parse( strSplit[0] );
            int nHeight = int.Parse(strSplit[1]);

            return size;
        }
        /// <summary>
        /// Converts the row in Current with the settings chosen by its state label, writing the
        /// output to that row's output folder under the source name with a new extension.
        /// </summary>
        public void StartConvertVideoFile()
        {
            ListViewItem item = Current;

            string OutputExt = "";
            // Any earlier converter is disposed before a new one is built, so events from the
            // finished file's instance are not left attached to the new one.
            if (m_AVC != null)
                m_AVC.Dispose();

            // All three handlers are attached before ConvertMedia is called, so no progress,
            // completion or error event is missed.
            m_AVC = new AudioVideoConverter();
            m_AVC.Converting += new EventHandler<ConvertingEventArgs>(AVC_Converting);
            m_AVC.Complete += new EventHandler<CompleteEventArgs>(AVC_Complete);
            m_AVC.ErrorState += new EventHandler<ErrorStateEventArgs>(AVC_ErrorState);

            AudioVolume = 255;

            // Matches the exact label written by the profile buttons; an unmatched label leaves
            // OutputExt empty and the converter at its own defaults.
            switch (item.SubItems[2].Text)
            {
                case "All to iPhone":
                    {
                        OutputExt = ".mp4";

                        m_AVC.VideoCodec = "mpeg4";
                        m_AVC.VideoBitrate = "512";
                        m_AVC.VideoFrameRate = "29.97";
                        m_AVC.VideoSize = "480x320";
                        m_AVC.VideoSize = SetSize(m_AVC.VideoSize);

                        m_AVC.AudioBitrate = "128";
                        m_AVC.AudioChannels = "2";
                        m_AVC.AudioSamples = "44100";
                        m_AVC.AudioVolume = AudioVolume.ToString();
                        m_AVC.DeInterlace = true;
                        m_AVC.SameQuality = true;

                        break;
                    }
                case "All to iPod":
                    {
                        OutputExt = ".mp4";

                        m_AVC.VideoCodec = "mpeg4";
                        m_AVC.VideoBitrate = "384";
                        m_AVC.VideoFrameRate = "29.97";
                        m_AVC.VideoSize = "320x240";
                        m_AVC.VideoSize = SetSize(m_AVC.VideoSize);

                        m_AVC.AudioBitrate = "128";
                        m_AVC.AudioChannels = "2";
                        m_AVC.AudioSamples = "44100";
                        m_AVC.AudioVolume = AudioVolume.ToString();
                        m_AVC.DeInterlace = true;
                        m_AVC.SameQuality = true;
                        break;
                    }
                case "All to PSP":
                    {
                        OutputExt = ".mp4";

                        m_AVC.VideoCodec = "mpeg4";
                        m_AVC.VideoBitrate = "384";
                        m_AVC.VideoFrameRate = "29.97";
                        m_AVC.VideoSize = "320x240";
                        m_AVC.VideoSize = SetSize(m_AVC.VideoSize);

                        m_AVC.AudioBitrate = "64";
                        m_AVC.AudioChannels = "2";
                        m_AVC.AudioSamples = "24000";
                        m_AVC.AudioVolume = AudioVolume.ToString();
                        m_AVC.DeInterlace = true;
                        m_AVC.SameQuality = true;
                        break;
                    }
                case "All to Zune":
                    {
                        OutputExt = ".mp4";

                        m_AVC.VideoCodec = "h264";
                        m_AVC.VideoBitrate = "1500";
                        m_AVC.VideoFrameRate = "29.97";
                        m_AVC.VideoSize = "320x240";
                        m_AVC.VideoSize = SetSize(m_AVC.VideoSize);

                        m_AVC.AudioBitrate = "128";
                        m_AVC.AudioChannels = "2";
                        m_AVC.AudioSamples = "48000";
                        m_AVC.AudioVolume = AudioVolume.ToString();
                        m_AVC.DeInterlace = true;
                        m_AVC.SameQuality = true;
                        break;
                    }
                case "All to BlackBerry":
                    {
                        OutputExt = ".mp4";

                        m_AVC.VideoCodec = "mpeg4";
                        m_AVC.VideoBitrate = "360";
                        m_AVC.VideoFrameRate = "29.97";
                        m_AVC.VideoSize = "320x240";
                        m_AVC.VideoSize = SetSize(m_AVC.VideoSize);

                        m_AVC.AudioBitrate = "48";
                        m_AVC.AudioChannels = "2";
                        m_AVC.AudioSamples = "22050";
                        m_AVC.AudioVolume = AudioVolume.ToString();
                        m_AVC.DeInterlace = true;
                        m_AVC.SameQuality = true;
                        break;
                    }
                case "All to avi":
                    {
                        OutputExt = ".avi";
                        m_AVC.VideoCodec = "mpeg4";
                        m_AVC.VideoBitrate = "360";
                        m_AVC.VideoFrameRate = "29.97";
                        m_AVC.VideoSize = "320x240";
                        m_AVC.VideoSize = SetSize(m_AVC.VideoSize);

                        m_AVC.AudioBitrate = "48";
                        m_AVC.AudioChannels = "2";
                        m_AVC.AudioSamples = "22050";
                        m_AVC.AudioVolume = AudioVolume.ToString();
                        m_AVC.DeInterlace = true;
                        m_AVC.SameQuality = true;
                        break;
                    }
                case "All to 3gp":
                    {
                        OutputExt = ".3gp";
                        m_AVC.VideoCodec = "mpeg4";
                        m_AVC.VideoBitrate = "360";
                        m_AVC.VideoFrameRate = "29.97";
                        m_AVC.VideoSize = "320x240";
                        m_AVC.VideoSize = SetSize(m_AVC.VideoSize);

                        m_AVC.AudioBitrate = "48";
                        m_AVC.AudioChannels = "2";
                        m_AVC.AudioSamples = "22050";
                        m_AVC.AudioVolume = AudioVolume.ToString();
                        m_AVC.DeInterlace = true;
                        m_AVC.SameQuality = true;
                        break;
                    }
                // Unlike the device profiles, this one sets no frame size and sets the video
                // bitrate to an empty string.
                case "All to mp4":
                    {
                        OutputExt = ".mp4";

                        m_AVC.VideoCodec = "mpeg4";	
                        m_AVC.VideoBitrate = "";
                        m_AVC.VideoFrameRate = "29.97";

                        m_AVC.AudioBitrate = "128";
                        m_AVC.AudioChannels = "2";
                        m_AVC.AudioSamples = "44100";
                        m_AVC.AudioVolume = AudioVolume.ToString();
                        m_AVC.DeInterlace = true;
                        m_AVC.SameQuality = true;

                        break;
                    }
                // Only codec, frame rate, channels, volume and deinterlacing are set; bitrate,
                // size and sampling are left to the converter's defaults.
                case "All to mpg":
                    {
                        OutputExt = ".mpg";

                        m_AVC.VideoCodec = "mpeg1video";
                        m_AVC.VideoFrameRate = "29.97";
                        m_AVC.AudioChannels = "2";
                        m_AVC.AudioVolume = AudioVolume.ToString();
                        m_AVC.DeInterlace = true;
                        
                        break;
                    }
                // No frame rate or size is set, and audio is 64 kbps at 44100 Hz.
                case "All to wmv":
                    {
                        OutputExt = ".wmv";

                        m_AVC.VideoCodec = "wmv2";
                        m_AVC.AudioChannels = "2";

                        m_AVC.AudioBitrate = "64";
                        m_AVC.AudioSamples = "44100";
                        m_AVC.AudioVolume = AudioVolume.ToString();
                        m_AVC.DeInterlace = true;
                        m_AVC.SameQuality = true;
                        break;
                    }
            }

            m_AVC.Priority = "Normal";

            // The source path is rebuilt from the directory stored in Tag and the displayed file
            // name.
            m_AVC.SourceFile = (string)( item.SubItems[0].Tag ) + "\\" + item.SubItems[0].Text;
            // The output name keeps the source base name and swaps the extension: "clip.flv" with
            // the iPhone profile becomes "clip.mp4" in the output folder.
            m_AVC.DestinationFile = item.SubItems[3].Text + "\\" + Path.GetFileNameWithoutExtension(item.SubItems[0].Text) + OutputExt;

            m_AVC.ConvertMedia(true);
        }

        /// <summary>
        /// Same queue-and-start steps as startConvertToolStripMenuItem_Click.
        /// </summary>
        private void StartConvert_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.SelectedItems)
            {
                if (!item.SubItems[2].Text.Equals("Wait...") && !item.SubItems[2].Text.Equals("Error..."))
                {
                    if (m_List == null)
                        m_List = new List<ListViewItem>();
                    item.SubItems[4].Text = "0";
                    item.SubItems[4].Tag = 0;
                    m_List.Add(item);
                }
            }
            if (m_List != null && m_List.Count > 0)
            {
                nCurrent = 0;
                Current = m_List[nCurrent];

                DisableAll();
                StartConvertVideoFile();
            }
        }

        /// <summary>
        /// Copies the converter's progress into both the text and the Tag of the progress cell,
        /// which DrawSubItem reads to draw the bar.
        /// </summary>
        private void AVC_Converting (object sender, ConvertingEventArgs e)
        {
            Current.SubItems[4].Text = e.Progress.ToString();
            Current.SubItems[4].Tag = e.Progress;
        }
        /// <summary>
        /// Moves to the next queued row, or ends the batch after the last one; this handler and
        /// ErrorState are the only code that advances nCurrent past a running file.
        /// </summary>
        private void AVC_Complete(Object sender, CompleteEventArgs e)
        {
	        nCurrent++;
	        // With three queued rows, nCurrent goes 0→1→2 and the file at each index is started;
	        // on the third completion it reaches 3 and the else branch runs.
	        if (nCurrent < m_List.Count)
	        {
                Current = m_List[nCurrent];
                
                StartConvertVideoFile();
	        }
	        else
	        {

                // The batch ends by stopping the converter's processes, emptying the queue, and
                // unlocking the UI.
                m_AVC.StopAllProcess();

		        m_List.Clear();
		        EnableAll();
	        }
        }
        /// <summary>
        /// Marks the current row as failed, which also keeps it out of later batches until its
        /// profile is set again, and then moves on exactly as a completion does.
        /// </summary>
        private void AVC_ErrorState(Object sender, ErrorStateEventArgs e)
        {
	        // The profile label is overwritten here, so a restart needs a profile button press.
	        Current.SubItems[2].Text = "Error...";
	        Current.SubItems[4].Text = "0";
	        Current.SubItems[4].Tag = 0;

	        m_AVC.StopAllProcess();

	        // Same advance-or-finish step as AVC_Complete, so one failure does not stop the
	        // remaining rows.
	        nCurrent++;
	        if (nCurrent < m_List.Count)
	        {
                Current = m_List[nCurrent];
	
		        StartConvertVideoFile();
	        }
	        else
	        {

                m_AVC.StopAllProcess();

                m_List.Clear();
		        EnableAll();
	        }
        }

        /// <summary>
        /// Left empty because DrawSubItem paints every cell of the owner-drawn list.
        /// </summary>
        private void VideoFileListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {

        }

        /// <summary>
        /// Removes the selected rows; DisableAll disables this item during a batch.
        /// </summary>
        private void MenuItemDel_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.SelectedItems)
            {
                VideoFileListView.Items.Remove(item);
            }
        }

        /// <summary>
        /// Same file-picking flow as MenuItemAdd_Click, reached from the toolbar.
        /// </summary>
        private void ButtonAddFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgOpenFile = new OpenFileDialog();
            dlgOpenFile.Filter = "All video files|*.3gp;*.avi;*.flv;*.mov;*.mpeg;*.mpg;*.mp4;*.wmv|flv files (*.flv)|*.flv|mp4 files (*.mp4)|*.mp4|3gp files (*.3gp)|*.3gp|All files (*.*)|*.*";
            dlgOpenFile.Title = "Open Video File";
            dlgOpenFile.Multiselect = true;

            DialogResult dlgRet = dlgOpenFile.ShowDialog();
            if (dlgRet == DialogResult.OK)
            {
                foreach (string strFileName in dlgOpenFile.FileNames)
                {
                    if (SupportFormat(strFileName) == true)
                    {
                        AddFileIntoList(strFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Moves nCurrent to the end of the queue before cancelling, so the next Complete or
        /// ErrorState, if raised, increments past the count and takes the finishing branch that
        /// unlocks the UI.
        /// </summary>
        private void cancelConvertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This must come before CancelConvert so that the index check sees the end of the
            // queue when the event arrives.
            nCurrent = m_List.Count;
            m_AVC.CancelConvert();
        }

        /// <summary>
        /// Opens the home page with the system's default handler for the link.
        /// </summary>
        private void ButtonHome_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.videoconvert.example/videoconvert/index.htm");
        }

        /// <summary>
        /// The toolbar's Start button runs the same queue-and-start steps as the menu item.
        /// </summary>
        private void ButtonStartConvert_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in VideoFileListView.SelectedItems)
            {
                if (!item.SubItems[2].Text.Equals("Wait...") && !item.SubItems[2].Text.Equals("Error..."))
                {
                    if (m_List == null)
                        m_List = new List<ListViewItem>();
                    item.SubItems[4].Text = "0";
                    item.SubItems[4].Tag = 0;
                    m_List.Add(item);
                }
            }
            if (m_List != null && m_List.Count > 0)
            {
                nCurrent = 0;
                Current = m_List[nCurrent];

                DisableAll();
                StartConvertVideoFile();
            }
        }

        /// <summary>
        /// Keeps both Start controls in step with whether any row is selected, except during a
        /// batch, when DisableAll owns their state.
        /// </summary>
        private void VideoFileListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (!bLockListView)
            {
                bool bHaveSelected = false;
                // The loop leaves the flag true when at least one row is selected, so it acts as a
                // Count > 0 test.
                foreach (ListViewItem item in VideoFileListView.SelectedItems)
                {
                    bHaveSelected = true;
                }
                    ButtonStartConvert.Enabled = bHaveSelected;
                    startConvertToolStripMenuItem.Enabled = bHaveSelected;
            }
        }

        /// <summary>
        /// Double-click opens the output folder of the single selected row, like F1; unlike the F1
        /// path, it does not check bLockListView.
        /// </summary>
        private void VideoFileListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (VideoFileListView.SelectedIndices.Count == 1)
            {
                System.Diagnostics.Process.Start(VideoFileListView.SelectedItems[0].SubItems[3].Text);
            }
        }

        /// <summary>
        /// Sends a mailto link through ShellExecute with show command 1 so the default mail client
        /// opens.
        /// </summary>
        private void ButtonMail_Click(object sender, EventArgs e)
        {
            ShellExecute(0, string.Empty, "mailto:support@videoconvert.example", string.Empty, string.Empty, 1);
        }

        /// <summary>
        /// Opens the donation page in the default browser.
        /// </summary>
        private void ButtonDonate_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID");
        }

        /// <summary>
        /// Shows the about dialog modally, owned by this form.
        /// </summary>
        private void ButtonAbout_Click(object sender, EventArgs e)
        {
            AboutForm frm = new AboutForm();
            frm.ShowDialog(this);
        }

        // Hack to get the UpdateForm shown on the main thread
        private void ShowCheckVersionMessage()
        {
            // Reads m_message and m_url, which DoVersionCheck sets just before it queues this
            // method, and shows the dialog modally over the main form.
            UpdateForm frm = new UpdateForm();
            frm.richTextMessage.Text = m_message.ToString();
            frm.m_URL = m_url.ToString();
            frm.ShowDialog(this);
        }
        /// <summary>
        /// Parses the version-check reply as a JSON object and shows an update notice when the
        /// reply's version sorts after m_strVersion.
        /// </summary>
        public void DoVersionCheck(string str)
        {
            StringReader sr = new StringReader(str);
            JsonParser jsp = new JsonParser(sr, true);
            JsonObject jo = jsp.ParseObject();
            // The cast throws if "version" is missing or is not a JSON string.
            JsonString js = (JsonString)(jo["version"]);
            // This is a string comparison, not a numeric one: "1.0.1" compared with a reply of
            // "1.0.2" gives a negative result and shows the notice, while an equal string shows
            // nothing.
            if (m_strVersion.CompareTo(js.ToString()) < 0)
            {
                m_message = (JsonString)(jo["message"]);
                m_url = (JsonString)(jo["url"]);
                // BeginInvoke queues the dialog on the form's UI thread and returns at once, so
                // DoVersionCheck can run on a thread other than the UI thread.
                MethodInvoker showMessage = new MethodInvoker(ShowCheckVersionMessage);
                m_This.BeginInvoke(showMessage);
            }
        }

        /// <summary>
        /// Runs once, one interval after the form loads: it starts the version check and then stops
        /// the timer so it does not fire again.
        /// </summary>
        private void CheckTimer_Tick(object sender, EventArgs e)
        {
            userAgent = new AppUserAgent("videoconvert.example", 1024, null);
            userAgent.checkNewVersion();
            // Stop and Enabled = false both disable the timer, so the check happens once per run.
            CheckTimer.Stop();
            CheckTimer.Enabled = false;
        }

        /// <summary>
        /// Starting the timer here rather than in the constructor puts the version check after the
        /// form is loaded.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            CheckTimer.Start();
        }
    }
}
