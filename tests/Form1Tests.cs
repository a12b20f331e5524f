/*
 * Drives Form1 through its real buttons against a fresh TuserInfo.xml, covering adding, updating
 * and deleting accounts, sending only to checked accounts, and loading the advertisement links.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace melnonex.Tests
{
    public class Form1Tests
    {
        static string TuserInfo => Support.BaseDirectory + "/TuserInfo.xml";

        [SetUp]
        public void FirstStart()
        {
            // Each test starts with no accounts; File.Delete does nothing when the file is already
            // missing.
            File.Delete(TuserInfo);
        }

        static string[] Items(CheckedListBox list)
        {
            // Compares items by their displayed "site:user" text.
            return list.Items.Cast<System.Web.UI.WebControls.ListItem>().Select(item => item.Text).ToArray();
        }

        /// <summary>
        /// Fills the account fields as a user would, then clicks save so the real handler runs.
        /// </summary>
        static void Save(Form1 form, string site, string user, string password)
        {
            form.cboSite.SelectedItem = site;
            form.txtUserName.Text = user;
            form.txtPassword.Text = password;
            form.btnSave.PerformClick();
        }

        [Test]
        public void AccountsAreAddedUpdatedAndDeleted()
        {
            using (Form1 form = new Form1())
            {
                // Showing the form raises Load, which is what fills the lists.
                form.Show();
                Assert.That(form.chkSendList.Items, Is.Empty);

                Save(form, "新浪微博", "alice", "p1");
                Save(form, "Follow5", "bob", "p2");
                Assert.That(Items(form.chkSendList), Is.EqualTo(new[] { "新浪微博:alice", "Follow5:bob" }));
                // Items in the send list start checked, while those in the delete list start
                // unchecked.
                Assert.That(form.chkSendList.CheckedItems.Count, Is.EqualTo(2));
                Assert.That(Items(form.chkDelList), Is.EqualTo(new[] { "新浪微博:alice", "Follow5:bob" }));
                Assert.That(form.chkDelList.CheckedItems.Count, Is.EqualTo(0));

                // Saving the same site and user again changes only the password and adds no item.
                Save(form, "新浪微博", "alice", "p3");
                Assert.That(Items(form.chkSendList), Is.EqualTo(new[] { "新浪微博:alice", "Follow5:bob" }));
                Assert.That(new XmlRW().ReadXml(TuserInfo, "新浪微博", "alice"), Is.EqualTo(new[] { "alice", "p3" }));

                // Deleting the first item must leave only the other account, in both lists.
                form.chkDelList.SetItemChecked(0, true);
                form.btnDelete.PerformClick();
                Assert.That(Items(form.chkSendList), Is.EqualTo(new[] { "Follow5:bob" }));
                Assert.That(Items(form.chkDelList), Is.EqualTo(new[] { "Follow5:bob" }));
            }
        }

        [Test]
        public void SendGoesToTheCheckedAccounts()
        {
            Support.SaveAccounts(new[] { "新浪微博", "demo", "demo123" }, new[] { "中金在线", "demo", "demo123" }, new[] { "嘀咕网", "demo", "demo123" });
            using (Form1 form = new Form1())
            {
                form.Show();
                // Unchecking the second of three accounts means only the first and third sites
                // should receive a post.
                form.chkSendList.SetItemChecked(1, false);
                form.txtContent.Text = "只发勾选的帐号";

                int boxes = 0;
                // Each recorded post reads host, user, quoted text and picture size, where 0 means
                // no picture; exactly one message box, the summary, must appear.
                Assert.That(StandIn.PostsDuring(() => boxes = Support.DismissingMessageBoxes(form.btnSend.PerformClick)),
                    Is.EqualTo(new[] { "api.t.sina.com.cn demo '只发勾选的帐号' 0", "api.minicloud.com.cn demo '只发勾选的帐号' 0" }));
                Assert.That(boxes, Is.EqualTo(1));
            }
        }

        [Test]
        public void TheAdsComeFromTheShippedAdXml()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                // Expects the shipped advertisement list, in file order, as link text plus target.
                Assert.That(form.flpAd.Controls.Cast<LinkLabel>().Select(link => link.Text + " " + link.Tag),
                    Is.EqualTo(new[] { "新浪微博 http://t.sina.com.cn", "搜狐微博 http://t.sohu.com" }));
            }
        }
    }
}
