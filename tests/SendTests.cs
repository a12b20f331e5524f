/*
 * Tests ChangeSend and SendMessage with posts recorded by StandIn, covering a partial failure, all
 * nine sites, a picture, and accounts taken from the database. The answer string names each
 * failing site, and every recorded post lists host, user, quoted text and picture byte size.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace melnonex.Tests
{
    public class SendTests
    {
        /// <summary>
        /// The nine sites in the same order as the form's combo box.
        /// </summary>
        static readonly string[] Sites = { "新浪微博", "搜狐微博", "嘀咕网", "Follow5", "做啥网", "中金在线", "9911", "人间网", "雷猴网" };

        [Test]
        public void ChangeSendNamesTheSiteThatFailedAndDeliversTheRest()
        {
            // The third account has a wrong password, so its site alone should fail.
            Support.SaveAccounts(new[] { "新浪微博", "demo", "demo123" }, new[] { "9911", "demo", "demo123" }, new[] { "人间网", "demo", "wrong" });
            string answer = null;
            List<string> posts = StandIn.PostsDuring(() => answer = new ChangeSendClass().ChangeSend(new PictureBox(), new OpenFileDialog(),
                new ArrayList { "新浪微博", "9911", "人间网" }, new ArrayList { "demo", "demo", "demo" }, "一条微博"));

            // A single failure is reported by site name, followed by a note that the rest
            // succeeded.
            Assert.That(answer, Is.EqualTo("人间网发送失败！其余微博发送成功！"));
            Assert.That(posts, Is.EqualTo(new[] { "api.t.sina.com.cn demo '一条微博' 0", "api.9911.com demo '一条微博' 0" }));
        }

        [Test]
        public void ChangeSendReachesEverySiteWhenAllAccountsAreRight()
        {
            // Every site gets the same correct account, so each one should accept the post.
            ArrayList sites = new ArrayList(Sites);
            ArrayList users = new ArrayList();
            List<string[]> accounts = new List<string[]>();
            foreach (string site in Sites)
            {
                users.Add("demo");
                accounts.Add(new[] { site, "demo", "demo123" });
            }
            Support.SaveAccounts(accounts.ToArray());
            string answer = null;
            List<string> posts = StandIn.PostsDuring(() => answer = new ChangeSendClass().ChangeSend(new PictureBox(), new OpenFileDialog(), sites, users, "发给九个网站"));

            Assert.That(answer, Is.EqualTo("发送成功！"));
            // Posts must come one per site, in the order the sites were given.
            Assert.That(posts, Is.EqualTo(new[] { "api.t.sina.com.cn", "api.t.sohu.com", "api.minicloud.com.cn", "api.follow5.com", "api.zuosa.com",
                "api.t.cnfol.com", "api.9911.com", "api.renjian.com", "leihou.com" }.Select(host => host + " demo '发给九个网站' 0")));
        }

        [Test]
        public void WithAPictureOnlySinaAndSohuGetItAndTheOthersAreReportedFailed()
        {
            Support.SaveAccounts(new[] { "新浪微博", "demo", "demo123" }, new[] { "搜狐微博", "demo", "demo123" }, new[] { "做啥网", "demo", "demo123" });
            string picture = Path.Combine(Support.BaseDirectory, "picture.png");
            // A small PNG written to disk gives a real file whose length the posts should report.
            using (Bitmap image = new Bitmap(16, 16))
            {
                image.Save(picture, ImageFormat.Png);
            }
            PictureBox box = new PictureBox();
            box.ImageLocation = picture;
            // The picture box and the dialog point at the same file, as after choosing a picture
            // in the form.
            OpenFileDialog file = new OpenFileDialog();
            file.FileName = picture;
            string answer = null;
            List<string> posts = StandIn.PostsDuring(() => answer = new ChangeSendClass().ChangeSend(box, file,
                new ArrayList { "新浪微博", "搜狐微博", "做啥网" }, new ArrayList { "demo", "demo", "demo" }, "带图片 & 文字"));

            long size = new FileInfo(picture).Length;
            Assert.That(answer, Is.EqualTo("做啥网发送失败！其余微博发送成功！"));
            // Only the first two sites carry the picture's byte size; the third is reported as
            // failed.
            Assert.That(posts, Is.EqualTo(new[] { "api.t.sina.com.cn demo '带图片 & 文字' " + size, "api.t.sohu.com demo '带图片 & 文字' " + size }));

            // The picture is let go once sent: it can be opened for writing again.
            using (new FileStream(picture, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
        }

        [Test]
        public void SendMessageTakesTheAccountsFromAccountTable()
        {
            // Rows are owner, user, password, site; the wrong password in the second row makes
            // that site fail.
            Support.MakeDatabase(new[] { "mine", "demo", "demo123", "Follow5" }, new[] { "mine", "demo", "wrong", "做啥网" });
            string answer = null;
            // Here the user list holds owner names, which SendMessage looks up in AccountTable.
            List<string> posts = StandIn.PostsDuring(() => answer = new SendMessageClass().SendMessage(new PictureBox(), new OpenFileDialog(),
                new ArrayList { "Follow5", "做啥网" }, new ArrayList { "mine", "mine" }, "从数据库取帐号"));

            Assert.That(answer, Is.EqualTo("做啥网发送失败！其余微博发送成功！"));
            // Only the site whose row has the right password posts.
            Assert.That(posts, Is.EqualTo(new[] { "api.follow5.com demo '从数据库取帐号' 0" }));
        }
    }
}
