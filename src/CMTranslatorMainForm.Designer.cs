namespace BOSTranslator
{
    partial class CMTranslatorMainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMTranslatorMainForm));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonLoadDefault = new UICommon.Editors.ToolStripButtonSvg();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAddLanguage = new UICommon.Editors.ToolStripButtonSvg();
            this.toolStripButtonLoadSupported = new UICommon.Editors.ToolStripButtonSvg();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonExport = new UICommon.Editors.ToolStripButtonSvg();
            this.toolStripButtonSend = new UICommon.Editors.ToolStripButtonSvg();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonGoogleTranslate = new UICommon.Editors.ToolStripButtonSvg();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(0, 25);

            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(723, 434);
            this.dataGridView1.TabIndex = 3;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonLoadDefault,
            this.toolStripSeparator1,
            this.toolStripButtonAddLanguage,
            this.toolStripButtonLoadSupported,
            this.toolStripSeparator3,
            this.toolStripButtonExport,
            this.toolStripButtonSend,
            this.toolStripSeparator2,
            this.toolStripButtonGoogleTranslate});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(723, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonLoadDefault
            // 
            this.toolStripButtonLoadDefault.ImageSvg = "Open";
            this.toolStripButtonLoadDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLoadDefault.Name = "toolStripButtonLoadDefault";
            this.toolStripButtonLoadDefault.Size = new System.Drawing.Size(94, 22);
            this.toolStripButtonLoadDefault.Text = "Load Default";
            this.toolStripButtonLoadDefault.Click += new System.EventHandler(this.toolStripButtonLoadDefault_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonAddLanguage
            // 
            this.toolStripButtonAddLanguage.ImageSvg = "Add";
            this.toolStripButtonAddLanguage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddLanguage.Name = "toolStripButtonAddLanguage";
            this.toolStripButtonAddLanguage.Size = new System.Drawing.Size(103, 22);
            this.toolStripButtonAddLanguage.Text = "New language";
            this.toolStripButtonAddLanguage.Click += new System.EventHandler(this.toolStripButtonAddLanguage_Click);
            // 
            // toolStripButtonLoadSupported
            // 
            this.toolStripButtonLoadSupported.ImageSvg = "Edit";
            this.toolStripButtonLoadSupported.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLoadSupported.Name = "toolStripButtonLoadSupported";
            this.toolStripButtonLoadSupported.Size = new System.Drawing.Size(99, 22);
            this.toolStripButtonLoadSupported.Text = "Edit language";
            this.toolStripButtonLoadSupported.Click += new System.EventHandler(this.toolStripButtonLoadSupported_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.ImageSvg = "Save";
            this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new System.Drawing.Size(51, 22);
            this.toolStripButtonExport.Text = "Save";
            this.toolStripButtonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);

            // 
            // toolStripButtonSend
            // 
            this.toolStripButtonSend.ImageSvg = "Export";
            this.toolStripButtonSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSend.Name = "toolStripButtonSend";
            this.toolStripButtonSend.Size = new System.Drawing.Size(103, 22);
            this.toolStripButtonSend.Text = "Save and Send";
            this.toolStripButtonSend.Click += new System.EventHandler(this.toolStripButtonSend_Click);

            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator2.Visible = false;

            // 
            // toolStripButtonGoogleTranslate
            // 
            this.toolStripButtonGoogleTranslate.ImageSvg = "Save";
            this.toolStripButtonGoogleTranslate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGoogleTranslate.Name = "toolStripButtonGoogleTranslate";
            this.toolStripButtonGoogleTranslate.Size = new System.Drawing.Size(113, 22);
            this.toolStripButtonGoogleTranslate.Text = "Google translate";
            this.toolStripButtonGoogleTranslate.Visible = false;
            this.toolStripButtonGoogleTranslate.Click += new System.EventHandler(this.toolStripButtonGoogleTranslate_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(723, 434);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(715, 408);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // CMTranslatorMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 459);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CMTranslatorMainForm";
            this.Text = "bOS Translator";
            this.Load += new System.EventHandler(this.CMTranslatorMainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private UICommon.Editors.ToolStripButtonSvg toolStripButtonGoogleTranslate;
        private UICommon.Editors.ToolStripButtonSvg toolStripButtonExport;
        private UICommon.Editors.ToolStripButtonSvg toolStripButtonLoadSupported;
        private UICommon.Editors.ToolStripButtonSvg toolStripButtonAddLanguage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private UICommon.Editors.ToolStripButtonSvg toolStripButtonSend;
        private UICommon.Editors.ToolStripButtonSvg toolStripButtonLoadDefault;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        #endregion
    }
}
