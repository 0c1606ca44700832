/*
 * The search window, which searches either the saved drive indexes or, when a folder is passed in,
 * that folder read straight from disk. The constructor loads the saved drive list into
 * Program.OriginalIndexFilesInfo. btnSearch_Click copies the controls into Program.options and
 * Program.customSet, then calls SearchIndexes or SearchFolder, which both pass their lines to
 * Search. A one-minute timer asks OldIndex for a stale drive and can have the background worker
 * rebuild it through Indexing.Index, which replaces the shared list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace WindowsApplication2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The folder searched on disk; empty when the indexes are searched.
        /// </summary>
        private string folder;

        public Form1(string arg)
        {
            InitializeComponent();
            // Without a selection SelectedIndex would be -1, and btnSearch_Click casts it into the
            // option enums.
            cmbType.SelectedIndex = 0;
            cmbUse.SelectedIndex = 0;
            // Loaded before any search, since SearchIndexes and the update timer both read this
            // list.
            Program.OriginalIndexFilesInfo = Indexing.LoadIndexFilesInfo().indexFiles;
            folder = arg;
            if (folder != string.Empty && !StrBase.canSearch(folder))
            {
                MessageBox.Show(folder + " can't be searched, so the indexes are searched instead.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                folder = string.Empty;
            }
            if (folder != string.Empty)
                Text = folder + " - " + Text;
        }

        /// <summary>
        /// The entries of the indexed drives whose names match filter.
        /// </summary>
        public static List<string> SearchIndexes(string filter)
        {
            List<string> found = new List<string>();
            // A for loop, since an update may write a drive's new state into the list meanwhile.
            for (int n = 0; n < Program.OriginalIndexFilesInfo.Count; n++)
            {
                IndexFileInfo info = Program.OriginalIndexFilesInfo[n];
                // Drives marked notIndexed or indexing are skipped; during a timer update the
                // worker shares this list, so the drive whose file is being rewritten reads as
                // indexing.
                if (info.status != IndexStatus.indexed)
                    continue;
                StreamReader reader = new StreamReader(info.path);
                Search(reader, filter, found);
                reader.Close();
            }
            return found;
        }

        /// <summary>
        /// The entries below folder on disk whose names match filter.
        /// </summary>
        public static List<string> SearchFolder(string folder, string filter)
        {
            // The whole tree is walked into memory on each search, so folder results come in the
            // same line format as an index file and Search can handle both.
            StringWriter writer = new StringWriter();
            Indexing.Walk(folder, writer);
            List<string> found = new List<string>();
            Search(new StringReader(writer.ToString()), filter, found);
            return found;
        }

        private static void Search(TextReader reader, string filter, List<string> found)
        {
            string entry;
            while ((entry = reader.ReadLine()) != null)
            {
                // The folder mark is a single leading character, which Substring(1) strips before
                // the name is taken.
                bool isFolder = entry.StartsWith(Program.FOLDERSYMBOL);
                if (isFolder ? !Program.options.searchOnFolder : !Program.options.searchOnFile)
                    continue;
                // Only the last name part is matched, never the parent path, and isEqual is told
                // whether the entry is a folder.
                if (StrBase.isEqual(StrBase.justFName(isFolder ? entry.Substring(1) : entry), filter, isFolder))
                    found.Add(entry);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // An empty query does nothing and leaves the previous results shown.
            if (txtSearch.Text == string.Empty)
                return;
            // These go into the shared options before searching, because Search reads them from
            // there rather than from the controls.
            Program.options.caseSensitive = chkCase.Checked;
            Program.options.searchOnFile = chkFiles.Checked;
            Program.options.searchOnFolder = chkFolders.Checked;
            // The casts use the item's position as the enum value, so the combo items must stay in
            // the enums' order.
            Program.options.FT = (SearchOptions.FileType)cmbType.SelectedIndex;
            Program.options.use = (SearchOptions.Use)cmbUse.SelectedIndex;
            // "MP3;;txt" becomes {"mp3", "txt"}: lower-cased, with empty pieces dropped.
            Program.customSet = txtCustom.Text.ToLower().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> found = folder == string.Empty ? SearchIndexes(txtSearch.Text) : SearchFolder(folder, txtSearch.Text);
            lvResults.BeginUpdate();
            lvResults.Items.Clear();
            foreach (string entry in found)
            {
                bool isFolder = entry.StartsWith(Program.FOLDERSYMBOL);
                string path = isFolder ? entry.Substring(1) : entry;
                // Folders, and files deleted since indexing, get an empty size column.
                FileInfo file = new FileInfo(path);
                ListViewItem item = lvResults.Items.Add(StrBase.justFName(path));
                item.SubItems.Add(StrBase.upperFolder(path));
                item.SubItems.Add(StrBase.FileOrFolder(entry));
                item.SubItems.Add(isFolder || !file.Exists ? "" : StrBase.GetStrSize(file.Length));
            }
            lvResults.EndUpdate();
            lblFound.Text = found.Count + " found";
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnSearch_Click(sender, e);
        }

        private void btnIndexing_Click(object sender, EventArgs e)
        {
            new Indexing().ShowDialog();
        }

        /// <summary>
        /// The first indexed drive that is MaxUpdatePassedDay days old or older and that ps lets
        /// be updated, or -1.
        /// </summary>
        public static int OldIndex(ProgramSettings ps, List<IndexFileInfo> indexFiles)
        {
            // With auto-update off, or the user's standing answer being "don't update", no drive
            // is ever reported.
            if (!ps.autoUpdate || ps.confirmStatus == ProgramSettings.UpdateConfirmCondition.DontShowDontUpdate)
                return -1;
            return indexFiles.FindIndex(delegate(IndexFileInfo info)
            {
                // With MaxUpdatePassedDay 7, a drive indexed 8 days ago matches (8 >= 7); the
                // first match in list order wins.
                return info.status == IndexStatus.indexed && (DateTime.Now - info.dateTime).TotalDays >= ps.MaxUpdatePassedDay;
            });
        }

        private void updateTimer_Tick(object sender, EventArgs e)
        {
            int n = OldIndex(Program.ps, Program.OriginalIndexFilesInfo);
            // Nothing happens while no drive is stale, an update is still running, or GetIdleTime
            // returns under 60000.
            if (n == -1 || updateWorker.IsBusy || GetSystemIdleTime.GetIdleTime() < 60000)
                return;
            if (Program.ps.confirmStatus == ProgramSettings.UpdateConfirmCondition.Show)
            {
                // Modal message boxes still let timer ticks run, so the timer is stopped to keep
                // further ticks from asking again meanwhile.
                updateTimer.Stop();
                bool update = MessageBox.Show("The index of " + Program.OriginalIndexFilesInfo[n].name + " is old. Update it now?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                if (MessageBox.Show("Ask again next time?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // Yes becomes DontShowUpdate, so later ticks update without asking; No becomes
                    // DontShowDontUpdate, so OldIndex returns -1 from then on.
                    Program.ps.confirmStatus = update ? ProgramSettings.UpdateConfirmCondition.DontShowUpdate : ProgramSettings.UpdateConfirmCondition.DontShowDontUpdate;
                    Program.ps.Save(Program.xmlSettingsPath);
                }
                // After No the user is not asked again while this window is open.
                if (!update)
                    return;
                updateTimer.Start();
            }
            // With DontShowUpdate the questions are skipped and the drive's position goes straight
            // to the worker.
            updateWorker.RunWorkerAsync(n);
        }

        private void updateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            IndexFilesInfo ifi = new IndexFilesInfo();
            // The program's own list is wrapped rather than copied, so status changes made by
            // Index are seen at once by SearchIndexes.
            ifi.indexFiles = Program.OriginalIndexFilesInfo;
            Indexing.Index(ifi, (int)e.Argument);
        }

        private void updateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker only stores its exception in e.Error, so it is rethrown here on the UI
            // thread.
            if (e.Error != null)
                throw e.Error;
        }
    }
}
