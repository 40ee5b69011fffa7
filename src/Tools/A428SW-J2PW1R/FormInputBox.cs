/*
 * Modal entry dialog. The caller sets mstrIPaddr, mstrUser and mstrPass as defaults, Load copies
 * them into the text boxes, and OK copies the edits back and closes with DialogResult.OK. Without
 * OK, the fields keep the values the caller set.
 */
using System;
using System.Windows.Forms;

namespace TelroZo.Forms
{
    /// <summary>
    /// GateServer の接続先入力画面(IPアドレス・ユーザー名・パスワード)
    /// </summary>
    public partial class FormInputBox : Form
    {
        public string mstrIPaddr = "";
        public string mstrUser = "";
        public string mstrPass = "";

        public FormInputBox()
        {
            InitializeComponent();
        }

        private void FormInputBox_Load(object sender, EventArgs e)
        {
            textBoxIPaddr.Text = mstrIPaddr;
            textBoxUser.Text = mstrUser;
            textBoxPass.Text = mstrPass;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            mstrIPaddr = textBoxIPaddr.Text;
            mstrUser = textBoxUser.Text;
            mstrPass = textBoxPass.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
