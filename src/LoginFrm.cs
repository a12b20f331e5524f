/*
 * Login dialog that shows a code from GetValidator and accepts a login only when the typed code
 * equals it. A wrong code shows a message, draws a new code and clears the input. A right code
 * makes sure UserInfo.xml exists, stores the name and password, and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace melnonex
{
    /// <summary>
    /// 登录窗口：验证码正确时保存用户名和密码，并以OK关闭。
    /// </summary>
    public partial class LoginFrm : Form
    {
        public LoginFrm()
        {
            InitializeComponent();
            lblValidator.Text = GetRandomClass.GetValidator();//显示验证码
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            //验证码错误：提示并换一个验证码
            if (txtValidator.Text != lblValidator.Text)
            {
                MessageBox.Show("验证码错误，请重新输入！", "提示信息");
                lblValidator.Text = GetRandomClass.GetValidator();
                txtValidator.Text = "";
                return;
            }
            //保存用户名和密码
            XmlRW objXmlRW = new XmlRW();
            string path = AppDomain.CurrentDomain.BaseDirectory;
            if (!objXmlRW.CheckXmlInfo(path + "/UserInfo.xml"))
            {
                objXmlRW.CreatUserXmlFun();
            }
            objXmlRW.InsertUserXML(path + "/UserInfo.xml", txtUserName.Text, txtPassword.Text);
            this.DialogResult = DialogResult.OK;
        }
    }
}
