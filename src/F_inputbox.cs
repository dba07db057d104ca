/*
 * A single-line text dialog. Its OK writes the typed text into the first slot of a caller-supplied
 * array or into sub_filename of an owning F_ftp_upload, depending on which constructor built it.
 * Cancel writes nothing.
 */
using System;
using System.Windows.Forms;

namespace TimerFTP
{
    /// <summary>
    /// 名前の入力画面（名前の変更、フォルダ作成）
    /// OKで入力した文字を result[0] か呼び出し元の sub_filename に入れる。
    /// </summary>
    public partial class F_inputbox : Form
    {
        private string[] result = null;
        private F_ftp_upload owner_frm = null;

        private F_inputbox(string current)
        {
            InitializeComponent();
            tb_input.Text = current;
        }

        public F_inputbox(string[] result, string current) : this(current)
        {
            this.result = result;
        }

        public F_inputbox(string[] result) : this(result, "")
        {
        }

        public F_inputbox(F_ftp_upload owner, string current) : this(current)
        {
            owner_frm = owner;
        }

        public F_inputbox(F_ftp_upload owner) : this(owner, "")
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // result is checked first; when it is null, the text goes to owner_frm, which only the
            // owner constructors set.
            if (result != null)
                result[0] = tb_input.Text;
            else
                owner_frm.sub_filename = tb_input.Text;

            this.DialogResult = DialogResult.OK;
        }
    }
}
