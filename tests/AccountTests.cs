/*
 * Checks that QueryAccount returns the user and password stored for an owner and site. When
 * nothing matches, including for an owner name containing quotes, it must return a two-element
 * array of nulls.
 */
using NUnit.Framework;

namespace melnonex.Tests
{
    public class AccountTests
    {
        [Test]
        public void QueryAccountFindsTheAccountOfThatSiteAndNoneForAnUnknownOne()
        {
            Support.MakeDatabase(
                new[] { "main", "sina_user", "sina_pwd", "新浪微博" },
                new[] { "main", "sohu_user", "sohu_pwd", "搜狐微博" });
            SendMessageClass sender = new SendMessageClass();

            Assert.That(sender.QueryAccount("main", "搜狐微博"), Is.EqualTo(new[] { "sohu_user", "sohu_pwd" }));
            Assert.That(sender.QueryAccount("other", "新浪微博"), Is.EqualTo(new string[2]));
            Assert.That(sender.QueryAccount("x' or '1'='1", "新浪微博"), Is.EqualTo(new string[2]));
        }
    }
}
