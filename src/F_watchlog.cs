/*
 * Shows the records returned by LogControl in a four-column list. A button asks LogControl to
 * delete records and then reloads the list, and context-menu items copy or show the focused row.
 * Sizes captured in the constructor let the Resize handler grow the list along with the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TimerFTP
{
    public partial class F_watchlog : Form
    {
        private LogControl log = new LogControl();
        private List<string[]> data_err = new List<string[]>(); //過去2週間分のエラーデータ
        private DataTable data_t;
        private Rectangle recThisForm;
        private Rectangle recList;

        public F_watchlog()
        {
            InitializeComponent();
            // Runs right after InitializeComponent, so the stored baseline is the designer size.
            getInitialPartsSize();//リサイズ処理準備
        }

        /// <summary>
        /// 画面を開いたときに発生するイベント
        /// </summary>
        private void watchlog_F_Load( object sender, EventArgs e )
        {
            SetListView();
        }
        private void SetListView()
        {

            // data_err is handed to ReadAll together with the call. The rows come from the
            // returned table.
            data_t = log.ReadAll( data_err );
            // Clearing before the empty check means a reload that finds no rows leaves the list
            // empty, with no stale entries.
            LogListView.Items.Clear();
            if ( data_t.Rows.Count <= 0 ) return;     

            //リストビュー作成

            string[] lvitem = new string[4];
            foreach (DataRow dr in data_t.Rows)
            {
                lvitem[0] = dr["日付"].ToString();
                lvitem[1] = dr["結果"].ToString();
                lvitem[2] = dr["操作内容"].ToString();
                lvitem[3] = dr["詳細"].ToString();
                LogListView.Items.Add(new ListViewItem(lvitem));

            }

        }

        private void btnDelete_Click( object sender, EventArgs e )
        {
            if ( MessageBox.Show("2日前の実行結果を消去しますか？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
            {
                // Passes 2 to LogControl.Delete, then rebuilds the list so removed rows disappear.
                log.Delete( 2 );
                SetListView();
            }
        }

        /// <summary>
        /// 初期状態のサイズ取得
        /// </summary>
        private void getInitialPartsSize()
        {
            recThisForm = new Rectangle( this.Location, this.Size );
            recList = new Rectangle( LogListView.Location, LogListView.Size );
        }

        /// <summary>
        /// 画面リサイズ時発生イベント
        /// </summary>
        private void watchlog_F_Resize( object sender, EventArgs e )
        {
            // A form 100 pixels wider than its starting width makes the list 100 pixels wider than
            // its initial width. Shrinking below the start restores the initial size rather than
            // making the list smaller.
            int wDif = this.Width - recThisForm.Width;
            int hDif = this.Height - recThisForm.Height;

            if ( wDif > 0 ){
                LogListView.Width = recList.Width + wDif;
            }
            else{
                LogListView.Width = recList.Width;
            }
            if ( hDif > 0 ){
                LogListView.Height = recList.Height + hDif;
            }
            else{
                LogListView.Height = recList.Height;
            }
        
        }

        private void コピーToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if ( LogListView.SelectedItems.Count > 0 )
            {
                // Copies the focused row as one line: "▼", then the date, result, operation and
                // detail, separated by "●" marks.
                Clipboard.SetText(   "▼"
                                   + LogListView.FocusedItem.SubItems[0].Text + "  ●"
                                   + LogListView.FocusedItem.SubItems[1].Text + " ●"
                                   + LogListView.FocusedItem.SubItems[2].Text + " ●"
                                   + LogListView.FocusedItem.SubItems[3].Text   ); 
            }
        }

        private void 詳細表示1ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if ( LogListView.SelectedItems.Count > 0 )
            {
                // Shows the full detail column, which may be cut off in the list.
                MessageBox.Show( "結果：" + LogListView.FocusedItem.SubItems[3].Text );
            }
        }

    }
}
