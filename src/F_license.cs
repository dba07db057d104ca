/*
 * Shows the license expiry and the registered key text read from an F_KeyCtrl created with
 * argument 0, tints the date and enables the update button as expiry nears; the update button
 * creates an F_KeyCtrl with argument 1 and, on OK, reloads the display.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TimerFTP
{
    /// <summary>
    /// ライセンス画面
    /// </summary>
    public partial class F_license : Form
    {
        #region 初期化
        ///<summary>デフォルトコンストラクタ</summary>
        public F_license()
        {
            InitializeComponent();
        }
        #endregion

        #region イベント
        #region フォームロード
        ///<summary>フォームロード</summary>
        private void license_F_Load(object sender, EventArgs e)
        {
            DisplayLicenseDate();
        }
        #endregion

        /// <summary>
        /// Labels are filled only when the control's DialogResult is OK, otherwise the designer
        /// placeholders stay. Example: expiry 10 days ahead is inside the 30-day window but not the
        /// 7-day one, so the date stays black and the update button is enabled.
        /// </summary>
        private void DisplayLicenseDate()
        {
            F_KeyCtrl ctrl = new F_KeyCtrl(0);

            if (ctrl.DialogResult == DialogResult.OK)
            {
                DateTime licenceDate = ctrl.GetLicenseDateTime();
                if (DateTime.Now > licenceDate.AddDays(-7))
                    this.lblLicenseDate.ForeColor = Color.Crimson;
                else
                    this.lblLicenseDate.ForeColor = Color.Black;
                if (DateTime.Now > licenceDate.AddDays(-30))
                    this.btnChange.Enabled = true;
                else
                    this.btnChange.Enabled = false;
                this.lblLicenseName.Text = ctrl.ReadKeyFile();
                this.lblLicenseDate.Text = licenceDate.ToString("yyyy/MM/dd HH:mm:ss");
            }

            ctrl.Dispose();
            ctrl = null;
        }

        #region チェックボタンクリック
        ///<summary>チェックボタンクリック</summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region ライセンスキー更新ボタンクリック
        ///<summary>ライセンスキー更新ボタンクリック</summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            // Only an OK result shows the message and refreshes the labels, so they reflect the
            // new key.
            F_KeyCtrl ctrl = new F_KeyCtrl(1);

            if (ctrl.DialogResult == DialogResult.OK)
            {
                MessageBox.Show("ライセンスキーを更新しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DisplayLicenseDate();
            }

            ctrl.Dispose();
            ctrl = null;
        }
        #endregion

        #endregion
    }
}
