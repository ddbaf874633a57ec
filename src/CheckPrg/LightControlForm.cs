/*
 * Drives eight light channels from a dimming form. Each channel has a slider and an up-down box,
 * both ranged 0 to 1023, and any change to either builds a 16-element uint array and passes it to
 * the parent MainForm's sendUInt32 with 4. The slider's Scroll handler sends the value, then
 * copies it into the box with the box's ValueChanged handler detached, so one drag sends one
 * message. The box handler sends, then sets the slider. The handlers differ only in the controls
 * they read and the channel number written to element 2.
 */
using System;
using System.Windows.Forms;

namespace CheckPrg
{
    public partial class LightControlForm : Form
    {
        /// <summary>
        /// Parent that every handler sends through. Only the MainForm constructor sets it, so a
        /// form built with the parameterless constructor has it null and fails on the first slider
        /// or box change.
        /// </summary>
        private MainForm frm;   //親フォーム

        //コンストラクタ
        public LightControlForm()
        {
            InitializeComponent();
        }
        
        //コンストラクタでMdiParentを設定
        public LightControlForm(MainForm f)
        {
            InitializeComponent();

            //親フォームを設定する
            this.frm = f;
            // Makes this form a child window of f; WinForms raises ArgumentException if f is not
            // an MDI container.
            this.MdiParent = f;
        }

        /// <summary>
        /// Channel 1 from the slider. Moving it to 512 sends {16, 0x80000001, 1, 512} followed by
        /// twelve zeros, then shows 512 in L1UpDown.
        /// </summary>
        private void L1trackBar_Scroll(object sender, EventArgs e)
        {
            // Element 0 holds 16, the same as the array length. Elements 4 to 15 stay zero because
            // a new array is zero-filled.
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 1;
            data[3] = (uint)L1trackBar.Value;
            // The box is updated only after sending, and its ValueChanged handler is unhooked
            // across the assignment. Without that, the box handler would also run and send the
            // same value a second time.
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（nupDown）
            this.L1UpDown.ValueChanged -= L1UpDown_ValueChanged;
            this.L1UpDown.Value = L1trackBar.Value;
            this.L1UpDown.ValueChanged += L1UpDown_ValueChanged;
        }

        /// <summary>
        /// Channel 1 from the up-down box, for typed or arrow-key changes. The slider handler keeps
        /// this from running on its own update by detaching it.
        /// </summary>
        private void L1UpDown_ValueChanged(object sender, EventArgs e)
        {
            // Values outside the box's Minimum..Maximum (0..1023 from the designer) return without
            // sending, so the uint cast and the slider assignment below see only in-range values.
            if ((int)L1UpDown.Value > L1UpDown.Maximum) { return; }
            if ((int)L1UpDown.Value < L1UpDown.Minimum) { return; }
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 1;
            data[3] = (uint)L1UpDown.Value;
            // Setting the slider's Value from code does not raise Scroll, so echoing back to
            // L1trackBar cannot start another send.
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（trackBar）
            this.L1trackBar.Value = (int)L1UpDown.Value;
        }

        /// <summary>
        /// Same as channel 1, with 2 in element 2 and the L2 controls.
        /// </summary>
        private void L2trackBar_Scroll(object sender, EventArgs e)
        {
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 2;
            data[3] = (uint)L2trackBar.Value;
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（nupDown）
            this.L2UpDown.ValueChanged -= L2UpDown_ValueChanged;
            this.L2UpDown.Value = L2trackBar.Value;
            this.L2UpDown.ValueChanged += L2UpDown_ValueChanged;
        }

        private void L2UpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((int)L2UpDown.Value > L2UpDown.Maximum) { return; }
            if ((int)L2UpDown.Value < L2UpDown.Minimum) { return; }
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 2;
            data[3] = (uint)L2UpDown.Value;
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（trackBar）
            this.L2trackBar.Value = (int)L2UpDown.Value;
        }

        /// <summary>
        /// Same as channel 1, with 3 in element 2 and the L3 controls.
        /// </summary>
        private void L3trackBar_Scroll(object sender, EventArgs e)
        {
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 3;
            data[3] = (uint)L3trackBar.Value;
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（nupDown）
            this.L3UpDown.ValueChanged -= L3UpDown_ValueChanged;
            this.L3UpDown.Value = L3trackBar.Value;
            this.L3UpDown.ValueChanged += L3UpDown_ValueChanged;
        }

        private void L3UpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((int)L3UpDown.Value > L3UpDown.Maximum) { return; }
            if ((int)L3UpDown.Value < L3UpDown.Minimum) { return; }
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 3;
            data[3] = (uint)L3UpDown.Value;
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（trackBar）
            this.L3trackBar.Value = (int)L3UpDown.Value;
        }

        /// <summary>
        /// Same as channel 1, with 4 in element 2 and the L4 controls.
        /// </summary>
        private void L4trackBar_Scroll(object sender, EventArgs e)
        {
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 4;
            data[3] = (uint)L4trackBar.Value;
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（nupDown）
            this.L4UpDown.ValueChanged -= L4UpDown_ValueChanged;
            this.L4UpDown.Value = L4trackBar.Value;
            this.L4UpDown.ValueChanged += L4UpDown_ValueChanged;
        }

        private void L4UpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((int)L4UpDown.Value > L4UpDown.Maximum) { return; }
            if ((int)L4UpDown.Value < L4UpDown.Minimum) { return; }
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 4;
            data[3] = (uint)L4UpDown.Value;
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（trackBar）
            this.L4trackBar.Value = (int)L4UpDown.Value;
        }

        /// <summary>
        /// Hides rather than closes, so the form object and its slider and box values remain for
        /// the parent to show again.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>
        /// trackBar1 sits in the group captioned L5 and sends channel 5. The numbered controls map
        /// 1 to 5, 2 to 6, 3 to 7 and 4 to 8, matching their up-down twins below.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 5;
            data[3] = (uint)trackBar1.Value;
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（nupDown）
            this.numericUpDown1.ValueChanged -= numericUpDown1_ValueChanged;
            this.numericUpDown1.Value = trackBar1.Value;
            this.numericUpDown1.ValueChanged += numericUpDown1_ValueChanged;
        }

        /// <summary>
        /// Channel 6. trackBar2 and numericUpDown2 sit in groupBox4, captioned L6.
        /// </summary>
        private void trackBar2_Scroll(object sender, EventArgs e)
        {
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 6;
            data[3] = (uint)trackBar2.Value;
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（nupDown）
            this.numericUpDown2.ValueChanged -= numericUpDown2_ValueChanged;
            this.numericUpDown2.Value = trackBar2.Value;
            this.numericUpDown2.ValueChanged += numericUpDown2_ValueChanged;
        }

        /// <summary>
        /// Channel 7. trackBar3 and numericUpDown3 sit in groupBox2, captioned L7.
        /// </summary>
        private void trackBar3_Scroll(object sender, EventArgs e)
        {
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 7;
            data[3] = (uint)trackBar3.Value;
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（nupDown）
            this.numericUpDown3.ValueChanged -= numericUpDown3_ValueChanged;
            this.numericUpDown3.Value = trackBar3.Value;
            this.numericUpDown3.ValueChanged += numericUpDown3_ValueChanged;
        }

        /// <summary>
        /// Channel 8. trackBar4 and numericUpDown4 sit in groupBox3, captioned L8.
        /// </summary>
        private void trackBar4_Scroll(object sender, EventArgs e)
        {
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 8;
            data[3] = (uint)trackBar4.Value;
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（nupDown）
            this.numericUpDown4.ValueChanged -= numericUpDown4_ValueChanged;
            this.numericUpDown4.Value = trackBar4.Value;
            this.numericUpDown4.ValueChanged += numericUpDown4_ValueChanged;
        }

        /// <summary>
        /// Box side of channel 5, with the same range guard and send-then-set-slider order as
        /// L1UpDown_ValueChanged. Its element 2 must match trackBar1_Scroll's, or the two controls
        /// would drive different channels.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if ((int)numericUpDown1.Value > numericUpDown1.Maximum) { return; }
            if ((int)numericUpDown1.Value < numericUpDown1.Minimum) { return; }
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 5;
            data[3] = (uint)numericUpDown1.Value;
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（trackBar）
            this.trackBar1.Value = (int)numericUpDown1.Value;
        }

        /// <summary>
        /// Box side of channel 6, paired with trackBar2_Scroll.
        /// </summary>
        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            if ((int)numericUpDown2.Value > numericUpDown2.Maximum) { return; }
            if ((int)numericUpDown2.Value < numericUpDown2.Minimum) { return; }
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 6;
            data[3] = (uint)numericUpDown2.Value;
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（trackBar）
            this.trackBar2.Value = (int)numericUpDown2.Value;
        }

        /// <summary>
        /// Box side of channel 7, paired with trackBar3_Scroll.
        /// </summary>
        private void numericUpDown3_ValueChanged(object sender, EventArgs e)
        {
            if ((int)numericUpDown3.Value > numericUpDown3.Maximum) { return; }
            if ((int)numericUpDown3.Value < numericUpDown3.Minimum) { return; }
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 7;
            data[3] = (uint)numericUpDown3.Value;
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（trackBar）
            this.trackBar3.Value = (int)numericUpDown3.Value;
        }

        /// <summary>
        /// Box side of channel 8, paired with trackBar4_Scroll.
        /// </summary>
        private void numericUpDown4_ValueChanged(object sender, EventArgs e)
        {
            if ((int)numericUpDown4.Value > numericUpDown4.Maximum) { return; }
            if ((int)numericUpDown4.Value < numericUpDown4.Minimum) { return; }
            uint[] data = new uint[16];
            data[0] = 16;
            data[1] = 0x80000001;
            data[2] = 8;
            data[3] = (uint)numericUpDown4.Value;
            this.frm.sendUInt32(4, data);
            //テキストボックスセット（trackBar）
            this.trackBar4.Value = (int)numericUpDown4.Value;
        }

    }
}
