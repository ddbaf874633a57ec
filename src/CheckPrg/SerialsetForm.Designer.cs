namespace CheckPrg
{
    partial class SerialsetForm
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
            this.portLabel = new System.Windows.Forms.Label();
            this.serialcomboBox = new System.Windows.Forms.ComboBox();
            this.rateLabel = new System.Windows.Forms.Label();
            this.rateCombo = new System.Windows.Forms.ComboBox();
            this.parityLabel = new System.Windows.Forms.Label();
            this.parityCombo = new System.Windows.Forms.ComboBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new System.Drawing.Point(12, 15);
            this.portLabel.Name = "portLabel";
            this.portLabel.Size = new System.Drawing.Size(39, 12);
            this.portLabel.TabIndex = 0;
            this.portLabel.Text = "ポート";
            // 
            // serialcomboBox
            // 
            this.serialcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.serialcomboBox.FormattingEnabled = true;
            this.serialcomboBox.Location = new System.Drawing.Point(80, 12);
            this.serialcomboBox.Name = "serialcomboBox";
            this.serialcomboBox.Size = new System.Drawing.Size(180, 20);
            this.serialcomboBox.TabIndex = 1;
            // 
            // rateLabel
            // 
            this.rateLabel.AutoSize = true;
            this.rateLabel.Location = new System.Drawing.Point(12, 41);
            this.rateLabel.Name = "rateLabel";
            this.rateLabel.Size = new System.Drawing.Size(53, 12);
            this.rateLabel.TabIndex = 2;
            this.rateLabel.Text = "通信速度";
            // 
            // rateCombo
            // 
            this.rateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rateCombo.FormattingEnabled = true;
            this.rateCombo.Location = new System.Drawing.Point(80, 38);
            this.rateCombo.Name = "rateCombo";
            this.rateCombo.Size = new System.Drawing.Size(180, 20);
            this.rateCombo.TabIndex = 3;
            // 
            // parityLabel
            // 
            this.parityLabel.AutoSize = true;
            this.parityLabel.Location = new System.Drawing.Point(12, 67);
            this.parityLabel.Name = "parityLabel";
            this.parityLabel.Size = new System.Drawing.Size(41, 12);
            this.parityLabel.TabIndex = 4;
            this.parityLabel.Text = "パリティ";
            // 
            // parityCombo
            // 
            this.parityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parityCombo.FormattingEnabled = true;
            this.parityCombo.Items.AddRange(new object[] {
            "なし",
            "奇数",
            "偶数"});
            this.parityCombo.Location = new System.Drawing.Point(80, 64);
            this.parityCombo.Name = "parityCombo";
            this.parityCombo.Size = new System.Drawing.Size(180, 20);
            this.parityCombo.TabIndex = 5;
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(104, 98);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 6;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(185, 98);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 7;
            this.cancelBtn.Text = "キャンセル";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // SerialsetForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(272, 133);
            this.Controls.Add(this.portLabel);
            this.Controls.Add(this.serialcomboBox);
            this.Controls.Add(this.rateLabel);
            this.Controls.Add(this.rateCombo);
            this.Controls.Add(this.parityLabel);
            this.Controls.Add(this.parityCombo);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerialsetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通信設定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label portLabel;
        public System.Windows.Forms.ComboBox serialcomboBox;
        private System.Windows.Forms.Label rateLabel;
        public System.Windows.Forms.ComboBox rateCombo;
        private System.Windows.Forms.Label parityLabel;
        public System.Windows.Forms.ComboBox parityCombo;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
    }
}
