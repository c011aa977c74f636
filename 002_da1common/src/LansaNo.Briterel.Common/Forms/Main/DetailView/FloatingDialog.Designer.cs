namespace LansaNo.Briterel.Common.Forms.Main.DetailView
{
    partial class FloatingDialog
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
            this.detailPanel = new System.Windows.Forms.Panel();
            this.centerPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Location = new System.Drawing.Point(0, 192);
            this.bottomPanel.Size = new System.Drawing.Size(579, 0);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.detailPanel);
            this.centerPanel.Location = new System.Drawing.Point(0, 3);
            this.centerPanel.Padding = new System.Windows.Forms.Padding(0);
            this.centerPanel.Size = new System.Drawing.Size(579, 189);
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.topPanel.Size = new System.Drawing.Size(579, 3);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new System.Drawing.Size(579, 192);
            // 
            // detailPanel
            // 
            this.detailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailPanel.Location = new System.Drawing.Point(0, 0);
            this.detailPanel.Name = "detailPanel";
            this.detailPanel.Size = new System.Drawing.Size(579, 189);
            this.detailPanel.TabIndex = 2;
            // 
            // FloatingDialog
            // 
            this.ClientSize = new System.Drawing.Size(585, 222);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "FloatingDialog";
            this.Resizable = true;
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FloatingDialog_FormClosing);
            this.centerPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Panel detailPanel;
    }
}
