namespace WindowsApplication2
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnIndexing = new System.Windows.Forms.Button();
            this.chkCase = new System.Windows.Forms.CheckBox();
            this.chkFiles = new System.Windows.Forms.CheckBox();
            this.chkFolders = new System.Windows.Forms.CheckBox();
            this.cmbUse = new System.Windows.Forms.ComboBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblCustom = new System.Windows.Forms.Label();
            this.txtCustom = new System.Windows.Forms.TextBox();
            this.lvResults = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colFolder = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.lblFound = new System.Windows.Forms.Label();
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.updateWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(12, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(360, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(380, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 24);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnIndexing
            // 
            this.btnIndexing.Location = new System.Drawing.Point(470, 10);
            this.btnIndexing.Name = "btnIndexing";
            this.btnIndexing.Size = new System.Drawing.Size(100, 24);
            this.btnIndexing.TabIndex = 2;
            this.btnIndexing.Text = "Indexing...";
            this.btnIndexing.Click += new System.EventHandler(this.btnIndexing_Click);
            // 
            // chkCase
            // 
            this.chkCase.Location = new System.Drawing.Point(12, 40);
            this.chkCase.Name = "chkCase";
            this.chkCase.Size = new System.Drawing.Size(120, 20);
            this.chkCase.TabIndex = 3;
            this.chkCase.Text = "Case sensitive";
            // 
            // chkFiles
            // 
            this.chkFiles.Checked = true;
            this.chkFiles.Location = new System.Drawing.Point(140, 40);
            this.chkFiles.Name = "chkFiles";
            this.chkFiles.Size = new System.Drawing.Size(70, 20);
            this.chkFiles.TabIndex = 4;
            this.chkFiles.Text = "Files";
            // 
            // chkFolders
            // 
            this.chkFolders.Checked = true;
            this.chkFolders.Location = new System.Drawing.Point(210, 40);
            this.chkFolders.Name = "chkFolders";
            this.chkFolders.Size = new System.Drawing.Size(80, 20);
            this.chkFolders.TabIndex = 5;
            this.chkFolders.Text = "Folders";
            // 
            // cmbUse
            // 
            this.cmbUse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUse.Items.AddRange(new object[] {
            "Wildcards",
            "Regular expressions"});
            this.cmbUse.Location = new System.Drawing.Point(300, 40);
            this.cmbUse.Name = "cmbUse";
            this.cmbUse.Size = new System.Drawing.Size(160, 21);
            this.cmbUse.TabIndex = 6;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] {
            "All files",
            "Pictures",
            "Music",
            "Videos",
            "Custom"});
            this.cmbType.Location = new System.Drawing.Point(12, 68);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(120, 21);
            this.cmbType.TabIndex = 7;
            // 
            // lblCustom
            // 
            this.lblCustom.Location = new System.Drawing.Point(140, 71);
            this.lblCustom.Name = "lblCustom";
            this.lblCustom.Size = new System.Drawing.Size(150, 20);
            this.lblCustom.TabIndex = 8;
            this.lblCustom.Text = "Custom types (mp3;txt):";
            // 
            // txtCustom
            // 
            this.txtCustom.Location = new System.Drawing.Point(300, 68);
            this.txtCustom.Name = "txtCustom";
            this.txtCustom.Size = new System.Drawing.Size(160, 20);
            this.txtCustom.TabIndex = 9;
            // 
            // lvResults
            // 
            this.lvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colFolder,
            this.colType,
            this.colSize});
            this.lvResults.Location = new System.Drawing.Point(12, 98);
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(558, 300);
            this.lvResults.TabIndex = 10;
            this.lvResults.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 150;
            // 
            // colFolder
            // 
            this.colFolder.Text = "In Folder";
            this.colFolder.Width = 250;
            // 
            // colType
            // 
            this.colType.Text = "Type";
            this.colType.Width = 70;
            // 
            // colSize
            // 
            this.colSize.Text = "Size";
            this.colSize.Width = 70;
            // 
            // lblFound
            // 
            this.lblFound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFound.Location = new System.Drawing.Point(12, 404);
            this.lblFound.Name = "lblFound";
            this.lblFound.Size = new System.Drawing.Size(300, 20);
            this.lblFound.TabIndex = 11;
            // 
            // updateTimer
            // 
            this.updateTimer.Enabled = true;
            this.updateTimer.Interval = 60000;
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // updateWorker
            // 
            this.updateWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.updateWorker_DoWork);
            this.updateWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.updateWorker_RunWorkerCompleted);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(582, 430);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnIndexing);
            this.Controls.Add(this.chkCase);
            this.Controls.Add(this.chkFiles);
            this.Controls.Add(this.chkFolders);
            this.Controls.Add(this.cmbUse);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblCustom);
            this.Controls.Add(this.txtCustom);
            this.Controls.Add(this.lvResults);
            this.Controls.Add(this.lblFound);
            this.Name = "Form1";
            this.Text = "Search";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnIndexing;
        private System.Windows.Forms.CheckBox chkCase;
        private System.Windows.Forms.CheckBox chkFiles;
        private System.Windows.Forms.CheckBox chkFolders;
        private System.Windows.Forms.ComboBox cmbUse;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblCustom;
        private System.Windows.Forms.TextBox txtCustom;
        private System.Windows.Forms.ListView lvResults;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colFolder;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colSize;
        private System.Windows.Forms.Label lblFound;
        private System.Windows.Forms.Timer updateTimer;
        private System.ComponentModel.BackgroundWorker updateWorker;
    }
}
