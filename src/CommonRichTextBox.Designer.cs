namespace RicherTextBox
{
    partial class CommonRichTextBox
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を
        /// 指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonRichTextBox));
            this.tlStripFont = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsrCmbFamilyName = new System.Windows.Forms.ToolStripComboBox();
            this.tsrCmbSize = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBold = new System.Windows.Forms.ToolStripButton();
            this.tsbItalic = new System.Windows.Forms.ToolStripButton();
            this.tsbUnderline = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tspbtnBackFontColor = new System.Windows.Forms.ToolStripSplitButton();
            this.tspbtnFontColor = new System.Windows.Forms.ToolStripSplitButton();
            this.richTextBoxContent = new System.Windows.Forms.RichTextBox();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.colorDialogBackFont = new System.Windows.Forms.ColorDialog();
            this.colorDialogForeFont = new System.Windows.Forms.ColorDialog();
            this.tlStripFont.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlStripFont
            // 
            this.tlStripFont.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tlStripFont.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlStripFont.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tlStripFont.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsrCmbFamilyName,
            this.tsrCmbSize,
            this.toolStripSeparator1,
            this.tsbBold,
            this.tsbItalic,
            this.tsbUnderline,
            this.toolStripSeparator2,
            this.tspbtnBackFontColor,
            this.tspbtnFontColor});
            this.tlStripFont.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tlStripFont.Location = new System.Drawing.Point(0, 0);
            this.tlStripFont.Name = "tlStripFont";
            this.tlStripFont.Size = new System.Drawing.Size(667, 26);
            this.tlStripFont.TabIndex = 2;
            this.tlStripFont.Text = "toolStrip2";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel1.Image")));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(16, 23);
            this.toolStripLabel1.Text = "toolStripLabel1";
            // 
            // tsrCmbFamilyName
            // 
            this.tsrCmbFamilyName.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tsrCmbFamilyName.AutoSize = false;
            this.tsrCmbFamilyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsrCmbFamilyName.DropDownWidth = 135;
            this.tsrCmbFamilyName.IntegralHeight = false;
            this.tsrCmbFamilyName.Name = "tsrCmbFamilyName";
            this.tsrCmbFamilyName.Size = new System.Drawing.Size(145, 26);
            this.tsrCmbFamilyName.ToolTipText = "フォント名";
            // 
            // tsrCmbSize
            // 
            this.tsrCmbSize.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tsrCmbSize.AutoSize = false;
            this.tsrCmbSize.DropDownWidth = 65;
            this.tsrCmbSize.IntegralHeight = false;
            this.tsrCmbSize.Name = "tsrCmbSize";
            this.tsrCmbSize.Size = new System.Drawing.Size(75, 26);
            this.tsrCmbSize.ToolTipText = "フォントサイズ";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // tsbBold
            // 
            this.tsbBold.AutoSize = false;
            this.tsbBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBold.Image = ((System.Drawing.Image)(resources.GetObject("tsbBold.Image")));
            this.tsbBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBold.Name = "tsbBold";
            this.tsbBold.Size = new System.Drawing.Size(23, 23);
            this.tsbBold.Text = "toolStripButton1";
            this.tsbBold.ToolTipText = "太字";
            this.tsbBold.Click += new System.EventHandler(this.tsbBold_Click);
            // 
            // tsbItalic
            // 
            this.tsbItalic.AutoSize = false;
            this.tsbItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbItalic.Image = ((System.Drawing.Image)(resources.GetObject("tsbItalic.Image")));
            this.tsbItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbItalic.Name = "tsbItalic";
            this.tsbItalic.Size = new System.Drawing.Size(23, 23);
            this.tsbItalic.Text = "toolStripButton2";
            this.tsbItalic.ToolTipText = "イタリック";
            this.tsbItalic.Click += new System.EventHandler(this.tsbItalic_Click);
            // 
            // tsbUnderline
            // 
            this.tsbUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUnderline.Image = ((System.Drawing.Image)(resources.GetObject("tsbUnderline.Image")));
            this.tsbUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnderline.Name = "tsbUnderline";
            this.tsbUnderline.Size = new System.Drawing.Size(23, 23);
            this.tsbUnderline.Text = "toolStripButton3";
            this.tsbUnderline.ToolTipText = "下線";
            this.tsbUnderline.Click += new System.EventHandler(this.tsbUnderline_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // tspbtnBackFontColor
            // 
            this.tspbtnBackFontColor.AutoSize = false;
            this.tspbtnBackFontColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnBackFontColor.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnBackFontColor.Image")));
            this.tspbtnBackFontColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnBackFontColor.Name = "tspbtnBackFontColor";
            this.tspbtnBackFontColor.Size = new System.Drawing.Size(32, 23);
            this.tspbtnBackFontColor.Text = "toolStripSplitButton1";
            this.tspbtnBackFontColor.ToolTipText = "背景色";
            this.tspbtnBackFontColor.Click += new System.EventHandler(this.tspbtnBackFontColor_Click);
            // 
            // tspbtnFontColor
            // 
            this.tspbtnFontColor.AutoSize = false;
            this.tspbtnFontColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnFontColor.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnFontColor.Image")));
            this.tspbtnFontColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnFontColor.Name = "tspbtnFontColor";
            this.tspbtnFontColor.Size = new System.Drawing.Size(32, 23);
            this.tspbtnFontColor.Text = "toolStripSplitButton2";
            this.tspbtnFontColor.ToolTipText = "前景色";
            this.tspbtnFontColor.Click += new System.EventHandler(this.tspbtnFontColor_Click);
            // 
            // richTextBoxContent
            // 
            this.richTextBoxContent.ContextMenuStrip = this.contextMenu;
            this.richTextBoxContent.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.richTextBoxContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxContent.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.richTextBoxContent.Location = new System.Drawing.Point(0, 26);
            this.richTextBoxContent.Name = "richTextBoxContent";
            this.richTextBoxContent.Size = new System.Drawing.Size(667, 238);
            this.richTextBoxContent.TabIndex = 3;
            this.richTextBoxContent.Text = "";
            this.richTextBoxContent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.richTextBoxContent_MouseUp);
            // 
            // contextMenu
            // 
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // CommonRichTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richTextBoxContent);
            this.Controls.Add(this.tlStripFont);
            this.Name = "CommonRichTextBox";
            this.Size = new System.Drawing.Size(667, 264);
            this.Load += new System.EventHandler(this.CommonRichTextBox_Load);
            this.tlStripFont.ResumeLayout(false);
            this.tlStripFont.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ColorDialog colorDialogBackFont;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        public System.Windows.Forms.RichTextBox richTextBoxContent;
        public System.Windows.Forms.ToolStrip tlStripFont;
        private System.Windows.Forms.ToolStripComboBox tsrCmbSize;
        private System.Windows.Forms.ToolStripButton tsbBold;
        private System.Windows.Forms.ToolStripButton tsbItalic;
        private System.Windows.Forms.ToolStripButton tsbUnderline;
        private System.Windows.Forms.ToolStripSplitButton tspbtnBackFontColor;
        private System.Windows.Forms.ToolStripSplitButton tspbtnFontColor;
        private System.Windows.Forms.ToolStripComboBox tsrCmbFamilyName;
        private System.Windows.Forms.ColorDialog colorDialogForeFont;
        private System.Windows.Forms.ContextMenuStrip contextMenu;

    }
}
