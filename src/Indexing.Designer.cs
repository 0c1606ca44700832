namespace WindowsApplication2
{
    partial class Indexing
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
            this.lvDrives = new System.Windows.Forms.ListView();
            this.colDrive = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.btnIndex = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.indexWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lvDrives
            // 
            this.lvDrives.CheckBoxes = true;
            this.lvDrives.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDrive,
            this.colStatus,
            this.colDate});
            this.lvDrives.Location = new System.Drawing.Point(12, 12);
            this.lvDrives.Name = "lvDrives";
            this.lvDrives.Size = new System.Drawing.Size(400, 180);
            this.lvDrives.TabIndex = 0;
            this.lvDrives.View = System.Windows.Forms.View.Details;
            // 
            // colDrive
            // 
            this.colDrive.Text = "Drive";
            this.colDrive.Width = 120;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 100;
            // 
            // colDate
            // 
            this.colDate.Text = "Last indexed";
            this.colDate.Width = 160;
            // 
            // btnIndex
            // 
            this.btnIndex.Location = new System.Drawing.Point(312, 200);
            this.btnIndex.Name = "btnIndex";
            this.btnIndex.Size = new System.Drawing.Size(100, 25);
            this.btnIndex.TabIndex = 1;
            this.btnIndex.Text = "Start indexing";
            this.btnIndex.Click += new System.EventHandler(this.btnIndex_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 205);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(290, 20);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "Tick the drives to index.";
            // 
            // indexWorker
            // 
            this.indexWorker.WorkerReportsProgress = true;
            this.indexWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.indexWorker_DoWork);
            this.indexWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.indexWorker_ProgressChanged);
            this.indexWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.indexWorker_RunWorkerCompleted);
            // 
            // Indexing
            // 
            this.ClientSize = new System.Drawing.Size(424, 237);
            this.Controls.Add(this.lvDrives);
            this.Controls.Add(this.btnIndex);
            this.Controls.Add(this.lblStatus);
            this.Name = "Indexing";
            this.Text = "Indexing";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvDrives;
        private System.Windows.Forms.ColumnHeader colDrive;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.Button btnIndex;
        private System.Windows.Forms.Label lblStatus;
        private System.ComponentModel.BackgroundWorker indexWorker;
    }
}
