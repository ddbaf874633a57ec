namespace CheckPrg
{
    partial class LightControlForm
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
            this.L1trackBar = new System.Windows.Forms.TrackBar();
            this.L1group = new System.Windows.Forms.GroupBox();
            this.L1UpDown = new System.Windows.Forms.NumericUpDown();
            this.L2UpDown = new System.Windows.Forms.NumericUpDown();
            this.L3trackBar = new System.Windows.Forms.TrackBar();
            this.L3UpDown = new System.Windows.Forms.NumericUpDown();
            this.L2trackBar = new System.Windows.Forms.TrackBar();
            this.L3group = new System.Windows.Forms.GroupBox();
            this.L4trackBar = new System.Windows.Forms.TrackBar();
            this.L4UpDown = new System.Windows.Forms.NumericUpDown();
            this.L4group = new System.Windows.Forms.GroupBox();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.L2group = new System.Windows.Forms.GroupBox();
            this.closeBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.trackBar3 = new System.Windows.Forms.TrackBar();
            this.trackBar2 = new System.Windows.Forms.TrackBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.trackBar4 = new System.Windows.Forms.TrackBar();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.L1trackBar)).BeginInit();
            this.L1group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.L1UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.L2UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.L3trackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.L3UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.L2trackBar)).BeginInit();
            this.L3group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.L4trackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.L4UpDown)).BeginInit();
            this.L4group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.L2group.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            this.SuspendLayout();
            // 
            // L1trackBar
            // 
            this.L1trackBar.LargeChange = 10;
            this.L1trackBar.Location = new System.Drawing.Point(8, 18);
            this.L1trackBar.Maximum = 1023;
            this.L1trackBar.Name = "L1trackBar";
            this.L1trackBar.Size = new System.Drawing.Size(169, 45);
            this.L1trackBar.TabIndex = 4;
            this.L1trackBar.TickFrequency = 100;
            this.L1trackBar.Scroll += new System.EventHandler(this.L1trackBar_Scroll);
            // 
            // L1group
            // 
            this.L1group.Controls.Add(this.L1trackBar);
            this.L1group.Controls.Add(this.L1UpDown);
            this.L1group.Location = new System.Drawing.Point(12, 12);
            this.L1group.Name = "L1group";
            this.L1group.Size = new System.Drawing.Size(236, 70);
            this.L1group.TabIndex = 17;
            this.L1group.TabStop = false;
            this.L1group.Text = "L1";
            // 
            // L1UpDown
            // 
            this.L1UpDown.Location = new System.Drawing.Point(183, 18);
            this.L1UpDown.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.L1UpDown.Name = "L1UpDown";
            this.L1UpDown.Size = new System.Drawing.Size(43, 19);
            this.L1UpDown.TabIndex = 5;
            this.L1UpDown.ValueChanged += new System.EventHandler(this.L1UpDown_ValueChanged);
            // 
            // L2UpDown
            // 
            this.L2UpDown.Location = new System.Drawing.Point(183, 18);
            this.L2UpDown.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.L2UpDown.Name = "L2UpDown";
            this.L2UpDown.Size = new System.Drawing.Size(43, 19);
            this.L2UpDown.TabIndex = 5;
            this.L2UpDown.ValueChanged += new System.EventHandler(this.L2UpDown_ValueChanged);
            // 
            // L3trackBar
            // 
            this.L3trackBar.LargeChange = 10;
            this.L3trackBar.Location = new System.Drawing.Point(6, 18);
            this.L3trackBar.Maximum = 1023;
            this.L3trackBar.Name = "L3trackBar";
            this.L3trackBar.Size = new System.Drawing.Size(169, 45);
            this.L3trackBar.TabIndex = 4;
            this.L3trackBar.TickFrequency = 100;
            this.L3trackBar.Scroll += new System.EventHandler(this.L3trackBar_Scroll);
            // 
            // L3UpDown
            // 
            this.L3UpDown.Location = new System.Drawing.Point(183, 18);
            this.L3UpDown.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.L3UpDown.Name = "L3UpDown";
            this.L3UpDown.Size = new System.Drawing.Size(43, 19);
            this.L3UpDown.TabIndex = 5;
            this.L3UpDown.ValueChanged += new System.EventHandler(this.L3UpDown_ValueChanged);
            // 
            // L2trackBar
            // 
            this.L2trackBar.LargeChange = 10;
            this.L2trackBar.Location = new System.Drawing.Point(6, 18);
            this.L2trackBar.Maximum = 1023;
            this.L2trackBar.Name = "L2trackBar";
            this.L2trackBar.Size = new System.Drawing.Size(169, 45);
            this.L2trackBar.TabIndex = 4;
            this.L2trackBar.TickFrequency = 100;
            this.L2trackBar.Scroll += new System.EventHandler(this.L2trackBar_Scroll);
            // 
            // L3group
            // 
            this.L3group.Controls.Add(this.L3trackBar);
            this.L3group.Controls.Add(this.L3UpDown);
            this.L3group.Location = new System.Drawing.Point(12, 164);
            this.L3group.Name = "L3group";
            this.L3group.Size = new System.Drawing.Size(236, 70);
            this.L3group.TabIndex = 19;
            this.L3group.TabStop = false;
            this.L3group.Text = "L3";
            // 
            // L4trackBar
            // 
            this.L4trackBar.LargeChange = 10;
            this.L4trackBar.Location = new System.Drawing.Point(6, 18);
            this.L4trackBar.Maximum = 1023;
            this.L4trackBar.Name = "L4trackBar";
            this.L4trackBar.Size = new System.Drawing.Size(169, 45);
            this.L4trackBar.TabIndex = 4;
            this.L4trackBar.TickFrequency = 100;
            this.L4trackBar.Scroll += new System.EventHandler(this.L4trackBar_Scroll);
            // 
            // L4UpDown
            // 
            this.L4UpDown.Location = new System.Drawing.Point(181, 18);
            this.L4UpDown.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.L4UpDown.Name = "L4UpDown";
            this.L4UpDown.Size = new System.Drawing.Size(43, 19);
            this.L4UpDown.TabIndex = 5;
            this.L4UpDown.ValueChanged += new System.EventHandler(this.L4UpDown_ValueChanged);
            // 
            // L4group
            // 
            this.L4group.Controls.Add(this.L4trackBar);
            this.L4group.Controls.Add(this.L4UpDown);
            this.L4group.Location = new System.Drawing.Point(14, 240);
            this.L4group.Name = "L4group";
            this.L4group.Size = new System.Drawing.Size(236, 70);
            this.L4group.TabIndex = 20;
            this.L4group.TabStop = false;
            this.L4group.Text = "L4";
            // 
            // trackBar1
            // 
            this.trackBar1.LargeChange = 10;
            this.trackBar1.Location = new System.Drawing.Point(7, 18);
            this.trackBar1.Maximum = 1023;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(169, 45);
            this.trackBar1.TabIndex = 4;
            this.trackBar1.TickFrequency = 100;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // L2group
            // 
            this.L2group.Controls.Add(this.L2trackBar);
            this.L2group.Controls.Add(this.L2UpDown);
            this.L2group.Location = new System.Drawing.Point(12, 88);
            this.L2group.Name = "L2group";
            this.L2group.Size = new System.Drawing.Size(236, 70);
            this.L2group.TabIndex = 18;
            this.L2group.TabStop = false;
            this.L2group.Text = "L2";
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(167, 653);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(75, 23);
            this.closeBtn.TabIndex = 21;
            this.closeBtn.Text = "CLOSE";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.trackBar1);
            this.groupBox1.Controls.Add(this.numericUpDown1);
            this.groupBox1.Location = new System.Drawing.Point(12, 323);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(236, 70);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "L5";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(183, 18);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(43, 19);
            this.numericUpDown1.TabIndex = 5;
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.trackBar3);
            this.groupBox2.Controls.Add(this.numericUpDown3);
            this.groupBox2.Location = new System.Drawing.Point(16, 484);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(236, 70);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "L7";
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(180, 18);
            this.numericUpDown2.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(43, 19);
            this.numericUpDown2.TabIndex = 5;
            this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            // 
            // trackBar3
            // 
            this.trackBar3.LargeChange = 10;
            this.trackBar3.Location = new System.Drawing.Point(8, 18);
            this.trackBar3.Maximum = 1023;
            this.trackBar3.Name = "trackBar3";
            this.trackBar3.Size = new System.Drawing.Size(169, 45);
            this.trackBar3.TabIndex = 4;
            this.trackBar3.TickFrequency = 100;
            this.trackBar3.Scroll += new System.EventHandler(this.trackBar3_Scroll);
            // 
            // trackBar2
            // 
            this.trackBar2.LargeChange = 10;
            this.trackBar2.Location = new System.Drawing.Point(6, 18);
            this.trackBar2.Maximum = 1023;
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Size = new System.Drawing.Size(169, 45);
            this.trackBar2.TabIndex = 4;
            this.trackBar2.TickFrequency = 100;
            this.trackBar2.Scroll += new System.EventHandler(this.trackBar2_Scroll);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.trackBar4);
            this.groupBox3.Controls.Add(this.numericUpDown4);
            this.groupBox3.Location = new System.Drawing.Point(14, 559);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(236, 70);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "L8";
            // 
            // trackBar4
            // 
            this.trackBar4.LargeChange = 10;
            this.trackBar4.Location = new System.Drawing.Point(8, 18);
            this.trackBar4.Maximum = 1023;
            this.trackBar4.Name = "trackBar4";
            this.trackBar4.Size = new System.Drawing.Size(169, 45);
            this.trackBar4.TabIndex = 4;
            this.trackBar4.TickFrequency = 100;
            this.trackBar4.Scroll += new System.EventHandler(this.trackBar4_Scroll);
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Location = new System.Drawing.Point(179, 18);
            this.numericUpDown3.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(43, 19);
            this.numericUpDown3.TabIndex = 5;
            this.numericUpDown3.ValueChanged += new System.EventHandler(this.numericUpDown3_ValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.numericUpDown2);
            this.groupBox4.Controls.Add(this.trackBar2);
            this.groupBox4.Location = new System.Drawing.Point(15, 408);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(236, 70);
            this.groupBox4.TabIndex = 23;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "L6";
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Location = new System.Drawing.Point(181, 18);
            this.numericUpDown4.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(43, 19);
            this.numericUpDown4.TabIndex = 5;
            this.numericUpDown4.ValueChanged += new System.EventHandler(this.numericUpDown4_ValueChanged);
            // 
            // LightControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 688);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.L1group);
            this.Controls.Add(this.L3group);
            this.Controls.Add(this.L4group);
            this.Controls.Add(this.L2group);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(800, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LightControlForm";
            this.Text = "調光";
            ((System.ComponentModel.ISupportInitialize)(this.L1trackBar)).EndInit();
            this.L1group.ResumeLayout(false);
            this.L1group.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.L1UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.L2UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.L3trackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.L3UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.L2trackBar)).EndInit();
            this.L3group.ResumeLayout(false);
            this.L3group.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.L4trackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.L4UpDown)).EndInit();
            this.L4group.ResumeLayout(false);
            this.L4group.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.L2group.ResumeLayout(false);
            this.L2group.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TrackBar L1trackBar;
        private System.Windows.Forms.GroupBox L1group;
        private System.Windows.Forms.NumericUpDown L1UpDown;
        private System.Windows.Forms.NumericUpDown L2UpDown;
        private System.Windows.Forms.TrackBar L3trackBar;
        private System.Windows.Forms.NumericUpDown L3UpDown;
        private System.Windows.Forms.TrackBar L2trackBar;
        private System.Windows.Forms.GroupBox L3group;
        private System.Windows.Forms.TrackBar L4trackBar;
        private System.Windows.Forms.NumericUpDown L4UpDown;
        private System.Windows.Forms.GroupBox L4group;
        private System.Windows.Forms.GroupBox L2group;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.TrackBar trackBar2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.TrackBar trackBar3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.TrackBar trackBar4;
    }
}
