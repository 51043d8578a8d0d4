namespace IconExtractor
{
    partial class FrmHelp
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.EdtUsage = new System.Windows.Forms.TextBox();
            this.BtnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // EdtUsage
            // 
            this.EdtUsage.Location = new System.Drawing.Point(12, 12);
            this.EdtUsage.Multiline = true;
            this.EdtUsage.Name = "EdtUsage";
            this.EdtUsage.ReadOnly = true;
            this.EdtUsage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.EdtUsage.Size = new System.Drawing.Size(536, 250);
            this.EdtUsage.TabIndex = 1;
            this.EdtUsage.Lines = new string[] {
            "Open: File > Open, the Select button or Ctrl+O choose a file and extract its icons.",
            "Extract: type a file name, choose the type and press Extract (Ctrl+E).",
            "Associated icon: the file's own first icon, or the icon of its file type.",
            "Contained icons: one icon per icon group of an .exe, .dll or .ico file.",
            "Contained icons (all sizes): every image of every group at its own size.",
            "Stop: ends a running extraction.",
            "Background color: click the box to choose the colour behind the icons.",
            "Copy (Ctrl+C): the selected icon, or the first one, to the clipboard.",
            "Save as (Ctrl+S): the selected icons as .ico, .bmp, .jpg, .gif or .png.",
            "Ctrl+A selects all icons, Ctrl+Shift+A inverts the selection.",
            "File > Recent: reopen a file, clear the list or stop recording.",
            "View > Options: clipboard as text, colours and font."};
            // 
            // BtnOK
            // 
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(225, 272);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 0;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // FrmHelp
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnOK;
            this.ClientSize = new System.Drawing.Size(560, 310);
            this.Controls.Add(this.EdtUsage);
            this.Controls.Add(this.BtnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHelp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox EdtUsage;
        private System.Windows.Forms.Button BtnOK;
    }
}
