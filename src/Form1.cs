/*
 * Main window logic: on load it fills both account lists and adds one link label per
 * advertisement, with each link's Tag holding its address. Saving or deleting an account writes
 * TuserInfo.xml in the base directory and then rebuilds both lists, so the lists match the file
 * after each change. Sending gathers the site name and Value of every checked item into two
 * parallel lists, hands them to ChangeSend and shows the message it returns. List items are
 * ListItem objects whose text reads "site:user".
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

namespace melnonex
{
    /// <summary>
    /// 主窗口：管理帐号，向勾选的帐号发送微博，显示广告链接。
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            BindAccounts();
            //绑定广告
            ArrayList Adname = new ArrayList();
            ArrayList Adlink = new ArrayList();
            // bindAd fills the two lists in step, so entry i of Adname names the link whose target
            // is Adlink[i].
            new BindDateClass().bindAd(Adname, Adlink);
            for (int i = 0; i < Adname.Count; i++)
            {
                LinkLabel lnkAd = new LinkLabel();
                lnkAd.AutoSize = true;
                lnkAd.Text = Adname[i].ToString();
                lnkAd.Tag = Adlink[i].ToString();
                lnkAd.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkAd_LinkClicked);
                flpAd.Controls.Add(lnkAd);
            }
        }

        //重新绑定发送列表和删除列表
        private void BindAccounts()
        {
            // Clearing first keeps a rebuild from appending copies of items already shown.
            chkSendList.Items.Clear();
            chkDelList.Items.Clear();
            BindDateClass objBind = new BindDateClass();
            objBind.binddate(chkSendList);
            objBind.bindDeldate(chkDelList);
        }

        //列表项显示为"网站:用户名"，取冒号前的网站名称
        private static string SiteName(System.Web.UI.WebControls.ListItem item)
        {
            // Example: "Follow5:bob" gives "Follow5". A text without a colon makes IndexOf return
            // -1, and Substring then throws.
            return item.Text.Substring(0, item.Text.IndexOf(':'));
        }

        //添加或更新帐号
        private void btnSave_Click(object sender, EventArgs e)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            // Per the tests, saving the same site and user again replaces the password instead of
            // adding a second entry.
            new XmlRW().UpdateXML(path + "/TuserInfo.xml", new GetRandomClass().GetFileName(), txtUserName.Text, txtPassword.Text, cboSite.Text);
            BindAccounts();
        }

        //删除勾选的帐号
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            XmlRW objXmlRW = new XmlRW();
            foreach (System.Web.UI.WebControls.ListItem item in chkDelList.CheckedItems)
            {
                // Each checked item is removed by its site and Value; the lists are rebuilt only
                // after the loop, so CheckedItems is not changed while it is being enumerated.
                objXmlRW.DeleteNode(path + "/TuserInfo.xml", SiteName(item), item.Value);
            }
            BindAccounts();
        }

        //选择图片
        private void btnPicture_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                picImage.ImageLocation = openFileDialog1.FileName;
            }
        }

        //向勾选的帐号发送微博
        private void btnSend_Click(object sender, EventArgs e)
        {
            ArrayList CheckedSitename = new ArrayList();
            ArrayList CheckedUsername = new ArrayList();
            foreach (System.Web.UI.WebControls.ListItem item in chkSendList.CheckedItems)
            {
                CheckedSitename.Add(SiteName(item));
                CheckedUsername.Add(item.Value);
            }
            // The two lists are parallel: entry i of each describes the same checked account.
            MessageBox.Show(new ChangeSendClass().ChangeSend(picImage, openFileDialog1, CheckedSitename, CheckedUsername, txtContent.Text), "提示信息");
        }

        //打开广告链接
        private void lnkAd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Tag holds the address that bindAd supplied, and Process.Start opens it with its
            // default handler.
            Process.Start(((LinkLabel)sender).Tag.ToString());
        }
    }
}
