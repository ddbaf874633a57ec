/*
 * Shows MainForm's current bitmap at its own size in a scrollable MDI child window.
 */
using System;
using System.Windows.Forms;

namespace CheckPrg
{
    public partial class ImageForm : Form
    {
        private MainForm frm;   //親フォーム

        //コンストラクタでMdiParentを設定
        public ImageForm(MainForm f)
        {
            InitializeComponent();

            //親フォームを設定する
            this.frm = f;
            this.MdiParent = f;
        }

        //親フォームのLoadで作られた画像を等倍で表示する
        private void ImageForm_Load(object sender, EventArgs e)
        {
            // Load takes whatever bitmap MainForm holds at that moment and does not watch the
            // field afterwards.
            this.pictureBox1.Image = frm.nowBitmap;
        }
    }
}
