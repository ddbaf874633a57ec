/*
 * An MDI child of MainForm titled I2C, with no controls of its own.
 */
using System.Windows.Forms;

namespace CheckPrg
{
    public partial class I2cForm : Form
    {
        //コンストラクタでMdiParentを設定
        public I2cForm(MainForm f)
        {
            InitializeComponent();

            this.MdiParent = f;
        }
    }
}
