/*
 * Starts the application only when WinINet reports an internet connection. It then shows the login
 * dialog and opens the main window only after a successful login.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;//调用API函数的必备名称空间
namespace melnonex
{
    static class Program
    {
        //后面可能不会用到的变量
        private const int INTERNET_CONNECTION_MODEM = 1;
        private const int INTERNET_CONNECTION_LAN = 2;

        [DllImport("winInet.dll")]//调用API函数获取连接状态变量
        private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //定义连接状态变量
            int dw = 0;
            //判断是否连接到互联网
            if (!InternetGetConnectedState(ref dw, 0))
            {
                // After this message Main returns, so no form is ever created.
                MessageBox.Show("您的电脑没有连接至互联网！", "提示信息");//没有联网提示并结束程序
            }
            else
            {
                LoginFrm frmLogin = new LoginFrm();//打开登陆界面
                // Any result other than OK, such as closing the dialog, ends Main without showing
                // the main window.
                if (frmLogin.ShowDialog() == DialogResult.OK)
                {
                    Application.Run(new Form1());//进入程序的主窗口
                }
            }
        }
    }
}
