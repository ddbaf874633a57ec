/*
 * A fixed-size dialog with three public combo boxes that the caller fills beforehand and reads
 * back after OK or Cancel.
 */
using System.Windows.Forms;

namespace CheckPrg
{
    /// <summary>
    /// 通信設定ダイアログ。一覧の中身と選択は呼び出し側が設定し、OKで読み取る。
    /// </summary>
    public partial class SerialsetForm : Form
    {
        public SerialsetForm()
        {
            InitializeComponent();
        }
    }
}
