/*
 * Test scaffolding for the program. A one-time fixture starts a Python HTTP server on a free
 * loopback port and waits until it accepts connections. It then makes that server the default
 * proxy for all WebRequest traffic and collects every "POST " line the server prints into a shared
 * list, which PostsDuring slices by count. Support prepares program state before a test: an
 * accounts XML file, a SQLite database built from a schema file, and a timer that closes message
 * boxes a test action opens.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using NUnit.Framework;

namespace melnonex.Tests
{
    /// <summary>
    /// Starts the microblog stand-in (stubs/microblog.py, with the sample accounts of stubs/accounts.txt:
    /// user demo, password demo123 on every site) and points the program's requests at it.
    /// </summary>
    [SetUpFixture]
    public class StandIn
    {
        static Process server;
        /// <summary>
        /// Shared between the output-reader thread and test threads, so every access takes a lock
        /// on it.
        /// </summary>
        static readonly List<string> posts = new List<string>();

        /// <summary>
        /// The stubs folder four levels above the test output directory.
        /// </summary>
        public static string Stubs => Path.GetFullPath(Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../stubs"));

        [OneTimeSetUp]
        public void Start()
        {
            // Binding to port 0 lets the operating system choose a free port; the listener is
            // stopped so the server can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            ProcessStartInfo info = new ProcessStartInfo("python3", "microblog.py " + port + " accounts.txt");
            info.WorkingDirectory = Stubs;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.StandardOutputEncoding = Encoding.UTF8;
            // Makes Python write UTF-8 so its output matches StandardOutputEncoding when post text
            // holds non-ASCII characters.
            info.EnvironmentVariables["PYTHONIOENCODING"] = "utf-8";
            server = Process.Start(info);
            // The handler is attached before BeginOutputReadLine so no line is missed; the
            // five-character "POST " prefix is stripped.
            server.OutputDataReceived += (sender, e) => { if (e.Data != null && e.Data.StartsWith("POST ")) lock (posts) posts.Add(e.Data.Substring(5)); };
            server.BeginOutputReadLine();
            // Polls up to 100 times at 100 ms, about 10 seconds; if the server never accepts,
            // setup continues anyway.
            for (int i = 0; i < 100 && !Accepts(port); i++) Thread.Sleep(100);
            // Requests the program makes to any site now go to the local server.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        static bool Accepts(int port)
        {
            try { new TcpClient("127.0.0.1", port).Close(); return true; }
            catch (SocketException) { return false; }
        }

        [OneTimeTearDown]
        public void Stop()
        {
            server.Kill();
        }

        /// <summary>The posts that arrive while act runs, as "host user 'text' picture-size".</summary>
        public static List<string> PostsDuring(Action act)
        {
            int before;
            // The count taken before act excludes earlier posts; with 3 before and 5 after, the
            // last 2 are returned.
            lock (posts) before = posts.Count;
            act();
            // Output lines arrive asynchronously, so this waits 300 ms after act returns; lines
            // arriving later are not included.
            Thread.Sleep(300);
            lock (posts) return posts.Skip(before).ToList();
        }
    }

    static class Support
    {
        public static string BaseDirectory => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Runs act, closing each message box that it opens; returns how many it opened.</summary>
        public static int DismissingMessageBoxes(Action act)
        {
            int shown = 0;
            // A Windows Forms timer ticks through the UI message loop, so it fires only while act
            // pumps messages, as a modal message box does.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                // ToList copies the matches first, because closing a form changes OpenForms during
                // enumeration.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    box.Close();
                    shown++;
                }
            };
            timer.Start();
            act();
            timer.Stop();
            return shown;
        }

        /// <summary>A new TuserInfo.xml, as the program makes it, holding these accounts (site, user, password).</summary>
        public static void SaveAccounts(params string[][] accounts)
        {
            XmlRW xml = new XmlRW();
            xml.CreatXmlFun();
            foreach (string[] account in accounts)
            {
                // Each account gets a random file name from GetRandomClass; the arguments go in as
                // user, password, then site.
                xml.UpdateXML(BaseDirectory + "/TuserInfo.xml", new GetRandomClass().GetFileName(), account[1], account[2], account[0]);
            }
        }

        /// <summary>A new melnonex.db made from the shipped schema, holding these rows of AccountTable.</summary>
        public static void MakeDatabase(params string[][] rows)
        {
            // Deleting first gives a fresh database on each call; File.Delete does nothing if the
            // file is absent.
            File.Delete(BaseDirectory + "/melnonex.db");
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + BaseDirectory + "/melnonex.db"))
            {
                conn.Open();
                new SqliteCommand(File.ReadAllText(BaseDirectory + "/AccountTable.sql"), conn).ExecuteNonQuery();
                foreach (string[] row in rows)
                {
                    // The insert is positional, so each row's four values must follow the schema's
                    // column order.
                    SqliteCommand insert = new SqliteCommand("insert into AccountTable values (@a, @u, @p, @s)", conn);
                    insert.Parameters.AddWithValue("@a", row[0]);
                    insert.Parameters.AddWithValue("@u", row[1]);
                    insert.Parameters.AddWithValue("@p", row[2]);
                    insert.Parameters.AddWithValue("@s", row[3]);
                    insert.ExecuteNonQuery();
                }
            }
        }
    }
}
