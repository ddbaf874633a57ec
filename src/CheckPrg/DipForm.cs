/*
 * Lists a float array in an MDI child of MainForm, one numbered line per value. DataRefresh may be
 * called from any thread, because it re-enters itself on the UI thread before touching the list.
 */
using System.Windows.Forms;

namespace CheckPrg
{
    public partial class DipForm : Form
    {
        delegate void deleDataRefresh(float[] data);

        //コンストラクタでMdiParentを設定
        public DipForm(MainForm f)
        {
            InitializeComponent();

            this.MdiParent = f;
        }

        /// <summary>
        /// 経時変化の16個の値を表示する。受信スレッドから呼ばれたときはUIスレッドで実行する。
        /// </summary>
        public void DataRefresh(float[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new deleDataRefresh(DataRefresh), data);
                return;
            }
            dataListBox.Items.Clear();
            for (int i = 0; i < data.Length; i++)
            {
                // {0,2:d} pads the number to two characters, so a 16-value array gives items " 1 :
                // ..." through "16 : ...".
                dataListBox.Items.Add(string.Format("{0,2:d} : {1}", i + 1, data[i]));
            }
        }
    }
}
