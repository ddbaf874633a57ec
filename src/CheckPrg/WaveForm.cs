/*
 * Draws one channel's graph through a Graph3 in an MDI child window. Paint draws the frame, then
 * the data, then a crosshair at the last mouse position. Resize recomputes the frame and the pixel
 * positions of all points before repainting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Graph;

namespace CheckPrg
{
    public partial class WaveForm : Form
    {
        public Graph3 grp;
        private Point curPoint;    //カーソル位置

        //コンストラクタでMdiParentとチャンネルを設定
        public WaveForm(MainForm f, int ch)
        {
            //InitializeComponentのサイズ設定でResizeが呼ばれるので、グラフを先に作る
            grp = new Graph3(this);
            InitializeComponent();

            this.MdiParent = f;
            // ch is zero-based, so channel 0 is titled CH1.
            this.Text = "CH" + (ch + 1);
        }

        private void WaveForm_Paint(object sender, PaintEventArgs e)
        {
            grp.DrawWaku(e.Graphics);
            grp.DrawData(e.Graphics);
            grp.DrawCur(e.Graphics, curPoint);
        }

        private void WaveForm_MouseMove(object sender, MouseEventArgs e)
        {
            curPoint = e.Location;
            // The whole window is repainted so the old crosshair disappears; DoubleBuffered keeps
            // this from flickering.
            this.Invalidate();
        }

        //サイズが変わったら枠と表示位置を計算し直す
        private void WaveForm_Resize(object sender, EventArgs e)
        {
            grp.Init();
            grp.AllPointsPixel();
            this.Invalidate();
        }
    }
}
