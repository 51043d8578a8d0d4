namespace IconExtractor
{
    partial class FrmOptions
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
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.PnlColorPanel = new System.Windows.Forms.Panel();
            this.PnlColorForm = new System.Windows.Forms.Panel();
            this.PnlColorControlFont = new System.Windows.Forms.Panel();
            this.PnlColorButton = new System.Windows.Forms.Panel();
            this.PnlColorButtonFont = new System.Windows.Forms.Panel();
            this.BtnColorsReset = new System.Windows.Forms.Button();
            this.PnlColorEdit = new System.Windows.Forms.Panel();
            this.PnlColorEditFont = new System.Windows.Forms.Panel();
            this.LblColors = new System.Windows.Forms.Label();
            this.BtnFontReset = new System.Windows.Forms.Button();
            this.BtnFont = new System.Windows.Forms.Button();
            this.LblFont = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.FodFont = new System.Windows.Forms.FontDialog();
            this.FodFont2 = new System.Windows.Forms.FontDialog();
            this.OpdFile = new System.Windows.Forms.OpenFileDialog();
            this.CldColor = new System.Windows.Forms.ColorDialog();
            this.TolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ChkClipboardAsText = new System.Windows.Forms.CheckBox();
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.ChkClipboardAsText);
            this.PnlBackground.Controls.Add(this.PnlColorPanel);
            this.PnlBackground.Controls.Add(this.PnlColorForm);
            this.PnlBackground.Controls.Add(this.PnlColorControlFont);
            this.PnlBackground.Controls.Add(this.PnlColorButton);
            this.PnlBackground.Controls.Add(this.PnlColorButtonFont);
            this.PnlBackground.Controls.Add(this.BtnColorsReset);
            this.PnlBackground.Controls.Add(this.PnlColorEdit);
            this.PnlBackground.Controls.Add(this.PnlColorEditFont);
            this.PnlBackground.Controls.Add(this.LblColors);
            this.PnlBackground.Controls.Add(this.BtnFontReset);
            this.PnlBackground.Controls.Add(this.BtnFont);
            this.PnlBackground.Controls.Add(this.LblFont);
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(556, 148);
            this.PnlBackground.TabIndex = 2;
            // 
            // PnlColorPanel
            // 
            this.PnlColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorPanel.Location = new System.Drawing.Point(472, 58);
            this.PnlColorPanel.Name = "PnlColorPanel";
            this.PnlColorPanel.Size = new System.Drawing.Size(38, 24);
            this.PnlColorPanel.TabIndex = 8;
            this.PnlColorPanel.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorForm
            // 
            this.PnlColorForm.BackColor = System.Drawing.SystemColors.Control;
            this.PnlColorForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorForm.Location = new System.Drawing.Point(428, 58);
            this.PnlColorForm.Name = "PnlColorForm";
            this.PnlColorForm.Size = new System.Drawing.Size(38, 24);
            this.PnlColorForm.TabIndex = 7;
            this.PnlColorForm.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorControlFont
            // 
            this.PnlColorControlFont.BackColor = System.Drawing.Color.Black;
            this.PnlColorControlFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorControlFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorControlFont.Location = new System.Drawing.Point(384, 58);
            this.PnlColorControlFont.Name = "PnlColorControlFont";
            this.PnlColorControlFont.Size = new System.Drawing.Size(38, 24);
            this.PnlColorControlFont.TabIndex = 6;
            this.PnlColorControlFont.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorButton
            // 
            this.PnlColorButton.BackColor = System.Drawing.SystemColors.Control;
            this.PnlColorButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorButton.Location = new System.Drawing.Point(343, 58);
            this.PnlColorButton.Name = "PnlColorButton";
            this.PnlColorButton.Size = new System.Drawing.Size(35, 24);
            this.PnlColorButton.TabIndex = 5;
            this.PnlColorButton.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorButtonFont
            // 
            this.PnlColorButtonFont.BackColor = System.Drawing.Color.Black;
            this.PnlColorButtonFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorButtonFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorButtonFont.Location = new System.Drawing.Point(299, 58);
            this.PnlColorButtonFont.Name = "PnlColorButtonFont";
            this.PnlColorButtonFont.Size = new System.Drawing.Size(38, 24);
            this.PnlColorButtonFont.TabIndex = 4;
            this.PnlColorButtonFont.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // BtnColorsReset
            // 
            this.BtnColorsReset.Location = new System.Drawing.Point(516, 58);
            this.BtnColorsReset.Name = "BtnColorsReset";
            this.BtnColorsReset.Size = new System.Drawing.Size(27, 26);
            this.BtnColorsReset.TabIndex = 9;
            this.BtnColorsReset.Text = "<";
            this.BtnColorsReset.UseVisualStyleBackColor = true;
            this.BtnColorsReset.Click += new System.EventHandler(this.BtnColorsReset_Click);
            // 
            // PnlColorEdit
            // 
            this.PnlColorEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorEdit.Location = new System.Drawing.Point(255, 58);
            this.PnlColorEdit.Name = "PnlColorEdit";
            this.PnlColorEdit.Size = new System.Drawing.Size(38, 24);
            this.PnlColorEdit.TabIndex = 3;
            this.PnlColorEdit.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorEditFont
            // 
            this.PnlColorEditFont.BackColor = System.Drawing.Color.Black;
            this.PnlColorEditFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorEditFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorEditFont.Location = new System.Drawing.Point(211, 58);
            this.PnlColorEditFont.Name = "PnlColorEditFont";
            this.PnlColorEditFont.Size = new System.Drawing.Size(38, 24);
            this.PnlColorEditFont.TabIndex = 2;
            this.PnlColorEditFont.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // LblColors
            // 
            this.LblColors.AutoSize = true;
            this.LblColors.Location = new System.Drawing.Point(12, 64);
            this.LblColors.Name = "LblColors";
            this.LblColors.Size = new System.Drawing.Size(42, 15);
            this.LblColors.TabIndex = 1;
            this.LblColors.Text = "Colors";
            // 
            // BtnFontReset
            // 
            this.BtnFontReset.Location = new System.Drawing.Point(418, 105);
            this.BtnFontReset.Name = "BtnFontReset";
            this.BtnFontReset.Size = new System.Drawing.Size(28, 26);
            this.BtnFontReset.TabIndex = 12;
            this.BtnFontReset.Text = "<";
            this.BtnFontReset.UseVisualStyleBackColor = true;
            this.BtnFontReset.Click += new System.EventHandler(this.BtnFontReset_Click);
            // 
            // BtnFont
            // 
            this.BtnFont.Location = new System.Drawing.Point(211, 105);
            this.BtnFont.Name = "BtnFont";
            this.BtnFont.Size = new System.Drawing.Size(191, 26);
            this.BtnFont.TabIndex = 11;
            this.BtnFont.Text = "Font";
            this.BtnFont.UseVisualStyleBackColor = true;
            this.BtnFont.Click += new System.EventHandler(this.BtnFont_Click);
            // 
            // LblFont
            // 
            this.LblFont.AutoSize = true;
            this.LblFont.Location = new System.Drawing.Point(12, 109);
            this.LblFont.Name = "LblFont";
            this.LblFont.Size = new System.Drawing.Size(31, 15);
            this.LblFont.TabIndex = 10;
            this.LblFont.Text = "Font";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(281, 158);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 26);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(165, 158);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 0;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // FodFont
            // 
            this.FodFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // FodFont2
            // 
            this.FodFont2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // OpdFile
            // 
            this.OpdFile.Filter = "(*.EXE)|*.exe|(*.*)|*.*";
            // 
            // ChkClipboardAsText
            // 
            this.ChkClipboardAsText.AutoSize = true;
            this.ChkClipboardAsText.Location = new System.Drawing.Point(15, 19);
            this.ChkClipboardAsText.Name = "ChkClipboardAsText";
            this.ChkClipboardAsText.Size = new System.Drawing.Size(143, 19);
            this.ChkClipboardAsText.TabIndex = 0;
            this.ChkClipboardAsText.Text = "Cut/copy/paste as text";
            this.ChkClipboardAsText.UseVisualStyleBackColor = true;
            // 
            // FrmOptions
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(556, 195);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Button BtnFontReset;
        private System.Windows.Forms.Button BtnFont;
        private System.Windows.Forms.Label LblFont;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.FontDialog FodFont;
        private System.Windows.Forms.FontDialog FodFont2;
        private System.Windows.Forms.OpenFileDialog OpdFile;
        private System.Windows.Forms.Label LblColors;
        private System.Windows.Forms.ColorDialog CldColor;
        private System.Windows.Forms.ToolTip TolTip;
        private System.Windows.Forms.Panel PnlColorPanel;
        private System.Windows.Forms.Panel PnlColorForm;
        private System.Windows.Forms.Panel PnlColorControlFont;
        private System.Windows.Forms.Panel PnlColorButton;
        private System.Windows.Forms.Panel PnlColorButtonFont;
        private System.Windows.Forms.Button BtnColorsReset;
        private System.Windows.Forms.Panel PnlColorEdit;
        private System.Windows.Forms.Panel PnlColorEditFont;
        private System.Windows.Forms.CheckBox ChkClipboardAsText;
    }
}
