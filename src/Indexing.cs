/*
 * Lets the user pick drives to index and builds one text index file per drive. The dialog merges
 * the ready drives into the saved list, and each ticked drive is passed to Index on a background
 * worker. Index writes the drive's entries with Walk, marks it indexed with the time, saves the
 * list and publishes it to Program.OriginalIndexFilesInfo. Walk and Index are static, so Form1
 * also uses them for folder searches and timed updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace WindowsApplication2
{
    public partial class Indexing : Form
    {
        /// <summary>
        /// The dialog's own copy of the saved list; each list view item's Tag is a position in it.
        /// </summary>
        private IndexFilesInfo ifi;

        public Indexing()
        {
            InitializeComponent();
            ifi = LoadIndexFilesInfo();
            List<string> ready = new List<string>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // Drives that are not ready are neither added nor shown.
                if (!drive.IsReady)
                    continue;
                ready.Add(drive.Name);
                // Only drives missing from the saved list are added as notIndexed; known drives
                // keep their saved status and date.
                if (ifi.indexFiles.FindIndex(delegate(IndexFileInfo saved) { return saved.name == drive.Name; }) == -1)
                {
                    IndexFileInfo info = new IndexFileInfo();
                    info.name = drive.Name;
                    info.path = IndexPath(drive.Name);
                    info.fixedDrive = drive.DriveType == DriveType.Fixed;
                    info.status = IndexStatus.notIndexed;
                    ifi.indexFiles.Add(info);
                }
            }
            // Sorting comes before the Tags are set, because the Tags hold list positions that a
            // later sort would misalign.
            ifi.sort();
            for (int n = 0; n < ifi.indexFiles.Count; n++)
            {
                // Saved drives that are not ready now stay in the list but get no row.
                if (ready.Contains(ifi.indexFiles[n].name))
                {
                    ListViewItem item = lvDrives.Items.Add(ifi.indexFiles[n].name);
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.Tag = n;
                }
            }
            ShowDrives();
        }

        /// <summary>
        /// The saved list of drives, or an empty one before the first indexing.
        /// </summary>
        public static IndexFilesInfo LoadIndexFilesInfo()
        {
            IndexFilesInfo obj = new IndexFilesInfo();
            if (File.Exists(Program.xmlFilePath))
                return obj.Load(Program.xmlFilePath) as IndexFilesInfo;
            return obj;
        }

        /// <summary>
        /// Each drive gets its own index file, named after the drive without ':', '\' and '/'.
        /// </summary>
        public static string IndexPath(string drive)
        {
            // "C:\" becomes "C__.txt" in indexFilesDir.
            return Program.indexFilesDir + "\\" + drive.Replace(':', '_').Replace('\\', '_').Replace('/', '_') + ".txt";
        }

        /// <summary>
        /// Writes an entry a line for every folder and file below folder: a folder as
        /// FOLDERSYMBOL and its path, a file as its path; "C:\" and "/" give "C:\Windows" and
        /// "\etc". Links and folders that canSearch refuses are not entered.
        /// </summary>
        public static void Walk(string folder, TextWriter writer)
        {
            DirectoryInfo di = new DirectoryInfo(folder);
            string path = folder.TrimEnd('\\', '/');
            foreach (DirectoryInfo d in di.GetDirectories())
            {
                string dir = path + "\\" + d.Name;
                // The folder line is written before any recursion, so links and refused folders
                // still appear as entries, and each folder's contents follow its own line.
                writer.WriteLine(Program.FOLDERSYMBOL + dir);
                // Reparse points such as links are not followed, so a link back to an ancestor
                // cannot make the walk loop.
                if ((d.Attributes & FileAttributes.ReparsePoint) == 0 && StrBase.canSearch(dir))
                    Walk(dir, writer);
            }
            foreach (FileInfo f in di.GetFiles())
                writer.WriteLine(path + "\\" + f.Name);
        }

        /// <summary>
        /// Indexes drive n of ifi again, then saves ifi and makes it the program's list.
        /// </summary>
        public static void Index(IndexFilesInfo ifi, int n)
        {
            IndexFileInfo info = ifi.indexFiles[n];
            // The status is written into the list before the walk, so readers of this list skip
            // the drive while its file is rewritten.
            info.status = IndexStatus.indexing;
            ifi.indexFiles[n] = info;
            if (!Directory.Exists(Program.indexFilesDir))
                Directory.CreateDirectory(Program.indexFilesDir);
            // The drive's previous index file is overwritten.
            StreamWriter writer = new StreamWriter(info.path);
            try
            {
                // If the walk throws, the writer is still closed, but the exception skips the
                // lines below, so the drive stays marked indexing and nothing is saved.
                Walk(info.name, writer);
            }
            finally
            {
                writer.Close();
            }
            info.status = IndexStatus.indexed;
            info.dateTime = DateTime.Now;
            ifi.indexFiles[n] = info;
            ifi.Save(Program.xmlFilePath);
            // Published last, after the save, so Form1 switches to the new list only once it is
            // complete on disk.
            Program.OriginalIndexFilesInfo = ifi.indexFiles;
        }

        private void ShowDrives()
        {
            foreach (ListViewItem item in lvDrives.Items)
            {
                IndexFileInfo info = ifi.indexFiles[(int)item.Tag];
                item.SubItems[1].Text = info.status.ToString();
                // DateTime.MinValue marks a drive that was never indexed and shows as blank.
                item.SubItems[2].Text = info.dateTime == DateTime.MinValue ? "" : info.dateTime.ToString();
            }
        }

        private void btnIndex_Click(object sender, EventArgs e)
        {
            // Ticked drives are marked indexing before the worker starts, so the list shows it at
            // once.
            List<int> drives = new List<int>();
            foreach (ListViewItem item in lvDrives.CheckedItems)
            {
                int n = (int)item.Tag;
                IndexFileInfo info = ifi.indexFiles[n];
                info.status = IndexStatus.indexing;
                ifi.indexFiles[n] = info;
                drives.Add(n);
            }
            if (drives.Count == 0)
                return;
            // Disabled so a second click cannot start the worker while it is still busy.
            btnIndex.Enabled = false;
            lblStatus.Text = "Indexing...";
            ShowDrives();
            indexWorker.RunWorkerAsync(drives);
        }

        private void indexWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (int n in (List<int>)e.Argument)
            {
                Index(ifi, n);
                // Reported after each drive so ShowDrives runs on the UI thread between drives;
                // the percentage is not used.
                indexWorker.ReportProgress(0);
            }
        }

        private void indexWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ShowDrives();
        }

        private void indexWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On an error the button stays disabled, since the rethrow comes before it is enabled
            // again.
            if (e.Error != null)
                throw e.Error;
            ShowDrives();
            lblStatus.Text = "Done.";
            btnIndex.Enabled = true;
        }
    }
}
