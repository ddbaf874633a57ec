namespace CheckPrg
{
    partial class DipForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // dataListBox
            // 
            this.dataListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataListBox.FormattingEnabled = true;
            this.dataListBox.ItemHeight = 12;
            this.dataListBox.Location = new System.Drawing.Point(0, 0);
            this.dataListBox.Name = "dataListBox";
            this.dataListBox.Size = new System.Drawing.Size(160, 220);
            this.dataListBox.TabIndex = 0;
            // 
            // DipForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(160, 220);
            this.Controls.Add(this.dataListBox);
            this.Name = "DipForm";
            this.Text = "経時変化";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox dataListBox;
    }
}
