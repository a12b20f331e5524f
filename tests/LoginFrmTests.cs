/*
 * Exercises LoginFrm starting with no UserInfo.xml. A wrong code is refused without writing the
 * file, the shown code is accepted, and repeated logins add new users while updating a known
 * user's password.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using NUnit.Framework;

namespace melnonex.Tests
{
    public class LoginFrmTests
    {
        static string UserInfo => Support.BaseDirectory + "/UserInfo.xml";

        [SetUp]
        public void NoLoginSaved()
        {
            // Removing the file before each test means the first accepted login has to create it.
            File.Delete(UserInfo);
        }

        [Test]
        public void AWrongCodeIsRefusedAndTheShownCodeAccepted()
        {
            using (LoginFrm frm = new LoginFrm())
            {
                frm.Show();
                frm.txtUserName.Text = "alice";
                frm.txtPassword.Text = "p1";
                // Appending a digit guarantees the typed code differs from the one shown.
                frm.txtValidator.Text = frm.lblValidator.Text + "0";

                Assert.That(Support.DismissingMessageBoxes(frm.btnLogin.PerformClick), Is.EqualTo(1));
                Assert.That(frm.DialogResult, Is.Not.EqualTo(DialogResult.OK));
                Assert.That(frm.txtValidator.Text, Is.Empty);
                // The replacement code is one to four digits.
                Assert.That(frm.lblValidator.Text, Does.Match("^[0-9]{1,4}$"));
                // A refused login must not create the file.
                Assert.That(File.Exists(UserInfo), Is.False);

                frm.txtValidator.Text = frm.lblValidator.Text;
                frm.btnLogin.PerformClick();
                Assert.That(frm.DialogResult, Is.EqualTo(DialogResult.OK));
            }
        }

        [Test]
        public void ALoginAddsANewUserAndUpdatesAKnownUsersPassword()
        {
            Login("alice", "p1");
            Login("bob", "p2");
            Login("alice", "p3");

            XmlDocument doc = new XmlDocument();
            doc.Load(UserInfo);
            // Reads back users in file order: a repeated login keeps its first position and
            // replaces only the password.
            Assert.That(doc.SelectNodes("/UserInfo/User").Cast<XmlNode>().Select(user => user["TuserName"].InnerText + ":" + user["Tpwd"].InnerText),
                Is.EqualTo(new[] { "alice:p3", "bob:p2" }));
        }

        static void Login(string user, string password)
        {
            using (LoginFrm frm = new LoginFrm())
            {
                frm.Show();
                frm.txtUserName.Text = user;
                frm.txtPassword.Text = password;
                // Copying the displayed code lets the login pass the check.
                frm.txtValidator.Text = frm.lblValidator.Text;
                frm.btnLogin.PerformClick();
            }
        }
    }
}
