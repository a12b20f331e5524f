/*
 * Posts one status text to each selected microblog account, optionally with a picture, and returns
 * a summary of which sites failed. SendMessage walks two position-paired lists of site names and
 * account names. It fetches each account's user name and password through QueryAccount, then
 * dispatches on the site name to a per-site sender. Each text sender URL-encodes a form body, adds
 * an HTTP Basic Authorization header, writes the body and reads the reply, turning any exception
 * into false. The two picture senders instead build a multipart body by hand around the file's
 * bytes, and SendMessage joins every false result into its returned message.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Net; 
using System.Web;
namespace melnonex
{
    /// <summary>
    /// The class has no fields, and every method builds its own request objects, so one instance
    /// can serve repeated calls without carrying state between them.
    /// </summary>
    class SendMessageClass
    {
        /// <summary>
        /// Returns one summary string. If no site failed, it is the plain success text. Otherwise
        /// it is each failed site's message, in list order, followed by a note that the remaining
        /// sites succeeded. The picture branch is chosen only by PicBox.ImageLocation being
        /// non-null, and the file actually uploaded is OpenFile.FileName.
        /// </summary>
        public  string SendMessage(PictureBox PicBox, OpenFileDialog OpenFile, ArrayList CheckedSiteName, ArrayList CheckedAccountName,string Content)
        {
            // Accumulates failure messages; staying empty after the loop is what signals full
            // success.
            string Info = "";
            string SiteName, AccountName;
            // Count comes from the site list only, while CheckedAccountName is read with the same
            // index. The two lists must therefore be paired by position, and the account list must
            // hold at least as many items, or indexing throws.
            int Count = CheckedSiteName.Count;
            // Replaced by QueryAccount's result on every iteration; element 0 is passed on as the
            // user name and element 1 as the password.
            string[] Account = new string[2];
            // A null ImageLocation means no picture was loaded, so every site gets the text-only
            // call.
            if (PicBox.ImageLocation == null)
            {
                for (int i = 0; i < Count; i++)
                {
                    SiteName = CheckedSiteName[i].ToString();
                    AccountName = CheckedAccountName[i].ToString();
                    // When no row matches or the lookup throws, both elements come back null. The
                    // sender then formats the credentials as just ":", because String.Format
                    // writes null arguments as empty text.
                    Account = QueryAccount(AccountName,SiteName);//查找帐号
                    
                    // A site name matching none of the cases is skipped without adding anything to
                    // Info, so it is silently counted among the successes.
                    switch (SiteName)
                    {
                        case "新浪微博":
                            if(!SinaSendMessage(Content,Account[0],Account[1]))
                                Info = Info + "新浪微博发送失败！";
                            break;
                        case "搜狐微博":
                            if (!SohuSendMessage(Content, Account[0], Account[1]))
                                Info = Info + "搜狐微博发送失败！";
                            break;
                        case "嘀咕网":
                            if (!DiguSendMessage(Content, Account[0], Account[1]))
                                Info = Info + "嘀咕网发送失败！";
                            break;
                        case "Follow5":
                            if (!FollowSendMessage(Content, Account[0], Account[1]))
                                Info = Info + "Follow5发送失败！";
                            break;
                        case "做啥网":
                            if (!ZuosaSendMessage(Content, Account[0], Account[1]))
                                Info = Info + "做啥网发送失败！";
                            break;
                        case "中金在线":
                            if (!CnfolSendMessage(Content, Account[0], Account[1]))
                                Info = Info + "中金在线发送失败！";
                            break;
                        // This case's sender is the only text sender that also checks the reply
                        // body, not just the absence of an exception.
                        case "9911":
                            if (!JjyySendMessage(Content, Account[0], Account[1]))
                                Info = Info + "9911发送失败！";
                            break;
                        case "人间网":
                            if (!RenjianSendMessage(Content,Account[0], Account[1]))
                                Info = Info + "人间网发送失败！";
                            break;
                        case "雷猴网":
                            if (!LeiHouSendMessage(Content, Account[0], Account[1]))
                                Info = Info + "雷猴网发送失败！";
                            break;
                    }
                }
                // Example: with three sites selected and only the second failing, Info holds that
                // one failure text and the suffix is appended to it. With zero sites the loop
                // never runs and the plain success text is returned.
                if (Info == "") return "发送成功！";
                else
                {
                    Info = Info + "其余微博发送成功！";
                    return Info;
                }

            }
            else
            {
                // In the picture branch only the first two cases upload the image. Every other
                // site gets the same text-only call as above, so the picture is not sent to them.
                for (int i = 0; i < Count; i++)
                {
                    SiteName = CheckedSiteName[i].ToString();
                    AccountName = CheckedAccountName[i].ToString();
                    Account = QueryAccount(AccountName,SiteName);//查找帐号
                    switch (SiteName)
                    {
                        case "新浪微博":
                            // The path comes from the file dialog, not from the picture box, so
                            // the dialog must still hold the chosen picture's path when this runs.
                            if (!SinaSendPicMessage(Content,OpenFile.FileName,Account[0],Account[1]))
                                Info = Info + "新浪微博发送失败！";
                            break;
                        case "搜狐微博":
                            if (!SohuSendPicMessage(Content, OpenFile.FileName, Account[0], Account[1]))
                                Info = Info + "搜狐微博发送失败！";
                            break;
                        case "嘀咕网":
                            // This site has no picture sender here, so only the text is posted.
                            if (!DiguSendMessage(Content, Account[0], Account[1]))
                                Info = Info + "嘀咕网发送失败！";
                            break;
                        case "Follow5":
                            if (!FollowSendMessage(Content, Account[0], Account[1]))
                                Info = Info + "Follow5发送失败！";
                            break;
                        case "做啥网":
                            if (!ZuosaSendMessage(Content, Account[0], Account[1]))
                                Info = Info + "做啥网发送失败！";
                            break;
                        case "中金在线":
                            if (!CnfolSendMessage(Content, Account[0], Account[1]))
                                Info = Info + "中金在线发送失败！";
                            break;
                        case "9911":
                            if (!JjyySendMessage(Content, Account[0], Account[1]))
                                Info = Info + "9911发送失败！";
                            break;
                        case "人间网":
                            if (!RenjianSendMessage(Content, Account[0], Account[1]))
                                Info = Info + "人间网发送失败！";
                            break;
                        case "雷猴网":
                            if (!LeiHouSendMessage(Content, Account[0], Account[1]))
                                Info = Info + "雷猴网发送失败！";
                            break;
                    }
                }
                // Same summary rule as the text branch: an empty Info means every call returned
                // true or was skipped.
                if (Info == "") return "发送成功！";
                else
                {
                    Info = Info + "其余微博发送成功！";
                    return Info;
                }
            }
               
        }
        
        /// <summary>
        /// 查找数据库以获取帐号
        /// </summary>
        /// <param name="AccountName"></param>
        /// <param name="SiteName"></param>
        /// <returns></returns>
        public string[] QueryAccount(string AccountName,string SiteName)
        {
            // Returned with two null elements when no row matches or when anything throws, so
            // callers cannot tell a missing account from a failed query.
            string[] LoginMessage = new string[2];
            try
            {
                // Both values pass through EscapeSql before being placed inside quoted literals,
                // so a name like a'b is sent as a''b and stays inside its string literal.
                string sqlstr = "select * from AccountTable Where AccountName='" + EscapeSql(AccountName) + "' and SiteName='" + EscapeSql(SiteName) + "'";
                DataConnection SqlOperation = new DataConnection();
                System.Data.DataSet ds = SqlOperation.ReadDaSet(sqlstr);
                // The rows are read from the first table of the returned data set.
                if (ds.Tables[0].Rows.Count != 0)
                {
                    // Columns are read by position, column 1 as the user name and column 2 as the
                    // password, so the table's column order matters. If several rows match, only
                    // the first is used.
                    LoginMessage[0] = ds.Tables[0].Rows[0][1].ToString();
                    LoginMessage[1] = ds.Tables[0].Rows[0][2].ToString();
                    return LoginMessage;
                }
                else
                    return LoginMessage;
            }
            catch
            {
                // Any exception, including a data set with no tables, is swallowed here and
                // reported as empty credentials.
                return LoginMessage;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value cannot end its quoted SQL literal early. A null
        /// value becomes empty text, so a null name matches only rows whose column is the empty
        /// string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null) return "";
            return value.Replace("'", "''");
        }
        //////////////////////////////////
        //	新浪微博发送信息
        //////////////////////////////////
        public bool SinaSendMessage(string Content,string UserName,string Pwd)
        {
            // Returns true once the reply has been read without an exception. The reply text is
            // not inspected, so any reply that does not raise an error counts as success.
            try
            {
                Encoding utf8;

                string SourceCodeAll;
                string saPostData;
                byte[] ArrayPostData;

                utf8 = Encoding.GetEncoding("utf-8");

                SourceCodeAll = "";

                HttpWebRequest httpWebReq;
                HttpWebResponse httpWebResp;
                StreamReader sr;
                Stream sw;


                // The form body has two fields, source and status, with every name and value
                // URL-encoded as UTF-8. For example, a status of "a b" is sent as status=a+b.
                saPostData = HttpUtility.UrlEncode("source", utf8) + "=" +
                             HttpUtility.UrlEncode("YOUR_SINA_APP_KEY", utf8) + "&" +
                             HttpUtility.UrlEncode("status", utf8) + "=" +
                             HttpUtility.UrlEncode(Content, utf8);


                // ASCII is enough here because URL encoding leaves only ASCII characters;
                // non-ASCII text already appears as %XX escapes of its UTF-8 bytes.
                ArrayPostData = Encoding.ASCII.GetBytes(saPostData);


                httpWebReq = (HttpWebRequest)WebRequest.Create("http://api.t.sina.com.cn/statuses/update.xml");
                httpWebReq.Method = "POST";
                httpWebReq.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must equal the number of bytes written to the request stream
                // below, which is why the body is encoded before the request is configured.
                httpWebReq.ContentLength = ArrayPostData.Length;
                httpWebReq.Credentials = CredentialCache.DefaultCredentials;

                // Basic credentials are the user name and password joined by a colon,
                // ASCII-encoded, then Base64-encoded. For example, user a and password b give a:b
                // and the header value Basic YTpi. Non-ASCII characters in either value become
                // question marks under ASCII encoding.
                string USAndPW = Convert.ToBase64String(Encoding.ASCII.GetBytes(String.Format("{0}:{1}", UserName, Pwd)));
                httpWebReq.Headers.Add("Authorization", "Basic " + USAndPW);


                // Closing the request stream, done by this using block, completes the body before
                // the response is requested.
                using (sw = httpWebReq.GetRequestStream())
                {
                    sw.Write(ArrayPostData, 0, ArrayPostData.Length);
                }

                // The reply is read into SourceCodeAll but never examined; reaching the return
                // only means no step threw.
                using (httpWebReq.GetResponse())
                {
                    httpWebResp = (HttpWebResponse)httpWebReq.GetResponse();
                    sr = new StreamReader(httpWebResp.GetResponseStream());

                    SourceCodeAll = sr.ReadToEnd();
                }
                return true;
            }
            catch (Exception)
            {
                // Network errors, HTTP error statuses raised as WebException, and any other
                // exception all end here as false, which SendMessage turns into this site's
                // failure text.
                return false;
            }
        } 
        /// <summary>
        /// 发送搜狐微博
        /// </summary>
        /// <param name="Content"></param>
        /// <param name="UserName"></param>
        /// <param name="Pwd"></param>
        /// <returns></returns>
        public bool SohuSendMessage(string Content, string UserName, string Pwd)
        {
            // Same request pattern as SinaSendMessage, but the form carries only the status field,
            // with no source field.
            try
            {
                Encoding utf8;
                utf8 = Encoding.GetEncoding("utf-8");
                // The single field is encoded as status=<UTF-8 URL-encoded text>, for example
                // status=hi for the text hi.
                string saPostData = HttpUtility.UrlEncode("status", utf8) + "=" +
                             HttpUtility.UrlEncode(Content, utf8);


                byte[] ArrayPostData = Encoding.ASCII.GetBytes(saPostData);


                HttpWebRequest httpWebReq = (HttpWebRequest)WebRequest.Create("http://api.t.sohu.com/statuses/update.xml");
                httpWebReq.Method = "POST";
                httpWebReq.ContentType = "application/x-www-form-urlencoded";
                httpWebReq.ContentLength = ArrayPostData.Length;
                httpWebReq.Credentials = CredentialCache.DefaultCredentials;
                // Same Basic header construction as in SinaSendMessage; null credentials produce
                // the Base64 of a lone colon.
                string USAndPW = Convert.ToBase64String(Encoding.ASCII.GetBytes(String.Format("{0}:{1}", UserName, Pwd)));
                httpWebReq.Headers.Add("Authorization", "Basic " + USAndPW);


                using (Stream sw = httpWebReq.GetRequestStream())
                {
                    sw.Write(ArrayPostData, 0, ArrayPostData.Length);
                }



                using (httpWebReq.GetResponse())
                {
                    HttpWebResponse httpWebResp = (HttpWebResponse)httpWebReq.GetResponse();
                    StreamReader sr = new StreamReader(httpWebResp.GetResponseStream());
                    string SourceCodeAll = sr.ReadToEnd();
                }
                // Success again means only that sending and reading the reply raised no exception.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 发送做啥网
        /// </summary>
        /// <param name="Content"></param>
        /// <param name="UserName"></param>
        /// <param name="Pwd"></param>
        /// <returns></returns>
        public bool ZuosaSendMessage(string Content, string UserName, string Pwd)
        {
            // Identical to SohuSendMessage except for the endpoint; the reply is read but not
            // checked.
            try
            {
                Encoding utf8;
                utf8 = Encoding.GetEncoding("utf-8");
                string saPostData = HttpUtility.UrlEncode("status", utf8) + "=" +
                             HttpUtility.UrlEncode(Content, utf8);


                byte[] ArrayPostData = Encoding.ASCII.GetBytes(saPostData);


                HttpWebRequest httpWebReq = (HttpWebRequest)WebRequest.Create("http://api.zuosa.com/statuses/update.xml");
                httpWebReq.Method = "POST";
                httpWebReq.ContentType = "application/x-www-form-urlencoded";
                httpWebReq.ContentLength = ArrayPostData.Length;
                httpWebReq.Credentials = CredentialCache.DefaultCredentials;
                string USAndPW = Convert.ToBase64String(Encoding.ASCII.GetBytes(String.Format("{0}:{1}", UserName, Pwd)));
                httpWebReq.Headers.Add("Authorization", "Basic " + USAndPW);


                using (Stream sw = httpWebReq.GetRequestStream())
                {
                    sw.Write(ArrayPostData, 0, ArrayPostData.Length);
                }



                using (httpWebReq.GetResponse())
                {
                    HttpWebResponse httpWebResp = (HttpWebResponse)httpWebReq.GetResponse();
                    StreamReader sr = new StreamReader(httpWebResp.GetResponseStream());
                    string SourceCodeAll = sr.ReadToEnd();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 发送嘀咕微博
        /// </summary>
        /// <param name="Content"></param>
        /// <param name="UserName"></param>
        /// <param name="Pwd"></param>
        /// <returns></returns>
        public bool DiguSendMessage(string Content, string UserName, string Pwd)
        {
            // Same pattern as the other text senders, except that the text travels in a field
            // named content rather than status.
            try
            {
                Encoding utf8;
                utf8 = Encoding.GetEncoding("utf-8");
                // The field name differs per site, so moving text between senders requires keeping
                // each site's own field name.
                string saPostData = HttpUtility.UrlEncode("content", utf8) + "=" +
                             HttpUtility.UrlEncode(Content, utf8);


                byte[] ArrayPostData = Encoding.ASCII.GetBytes(saPostData);


                HttpWebRequest httpWebReq = (HttpWebRequest)WebRequest.Create("http://api.minicloud.com.cn/statuses/update.xml");
                httpWebReq.Method = "POST";
                httpWebReq.ContentType = "application/x-www-form-urlencoded";
                httpWebReq.ContentLength = ArrayPostData.Length;
                httpWebReq.Credentials = CredentialCache.DefaultCredentials;
                //HttpWebRequest封装了经过 HttpWebRequest 认证的对客户端连接的支持
                string USAndPW = Convert.ToBase64String(Encoding.ASCII.GetBytes(String.Format("{0}:{1}", UserName, Pwd)));
                httpWebReq.Headers.Add("Authorization", "Basic " + USAndPW);


                using (Stream sw = httpWebReq.GetRequestStream())
                {
                    sw.Write(ArrayPostData, 0, ArrayPostData.Length);
                }

                using (httpWebReq.GetResponse())
                {
                    HttpWebResponse httpWebResp = (HttpWebResponse)httpWebReq.GetResponse();
                    StreamReader sr = new StreamReader(httpWebResp.GetResponseStream());
                    string SourceCodeAll = sr.ReadToEnd();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            
        }
        /// <summary>
        /// 发送人间网
        /// </summary>
        /// <param name="Content"></param>
        /// <param name="UserName"></param>
        /// <param name="Pwd"></param>
        /// <returns></returns>
        public bool RenjianSendMessage(string Content, string UserName, string Pwd)
        {
            // Same pattern as the other text senders, with the text carried in a field named text.
            try
            {
                Encoding utf8;
                utf8 = Encoding.GetEncoding("utf-8");
                string saPostData = HttpUtility.UrlEncode("text", utf8) + "=" +
                             HttpUtility.UrlEncode(Content, utf8);


                byte[] ArrayPostData = Encoding.ASCII.GetBytes(saPostData);


                HttpWebRequest httpWebReq = (HttpWebRequest)WebRequest.Create(" http://api.renjian.com/statuses/update.xml");
                httpWebReq.Method = "POST";
                httpWebReq.ContentType = "application/x-www-form-urlencoded";
                httpWebReq.ContentLength = ArrayPostData.Length;
                httpWebReq.Credentials = CredentialCache.DefaultCredentials;
                string USAndPW = Convert.ToBase64String(Encoding.ASCII.GetBytes(String.Format("{0}:{1}", UserName, Pwd)));
                httpWebReq.Headers.Add("Authorization", "Basic " + USAndPW);


                using (Stream sw = httpWebReq.GetRequestStream())
                {
                    sw.Write(ArrayPostData, 0, ArrayPostData.Length);
                }



                using (httpWebReq.GetResponse())
                {
                    HttpWebResponse httpWebResp = (HttpWebResponse)httpWebReq.GetResponse();
                    StreamReader sr = new StreamReader(httpWebResp.GetResponseStream());
                    string SourceCodeAll = sr.ReadToEnd();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 发送雷猴网。
        /// 特别注意：微博不能重复发送，否则返回错误码导致发送失败。
        /// </summary>
        /// <param name="Content"></param>
        /// <param name="UserName"></param>
        /// <param name="Pwd"></param>
        /// <returns></returns>
        public bool LeiHouSendMessage(string Content, string UserName, string Pwd)
        {
            // Same pattern as SohuSendMessage. Because success is only the absence of an
            // exception, a rejected post is reported as false only when the reply raises an error.
            try
            {
                Encoding utf8;
                utf8 = Encoding.GetEncoding("utf-8");
                string saPostData = HttpUtility.UrlEncode("status", utf8) + "=" +
                             HttpUtility.UrlEncode(Content, utf8);


                byte[] ArrayPostData = Encoding.ASCII.GetBytes(saPostData);


                HttpWebRequest httpWebReq = (HttpWebRequest)WebRequest.Create("http://leihou.com/statuses/update.xml");
                httpWebReq.Method = "POST";
                httpWebReq.ContentType = "application/x-www-form-urlencoded";
                httpWebReq.ContentLength = ArrayPostData.Length;
                httpWebReq.Credentials = CredentialCache.DefaultCredentials;
                string USAndPW = Convert.ToBase64String(Encoding.ASCII.GetBytes(String.Format("{0}:{1}", UserName, Pwd)));
                httpWebReq.Headers.Add("Authorization", "Basic " + USAndPW);


                using (Stream sw = httpWebReq.GetRequestStream())
                {
                    sw.Write(ArrayPostData, 0, ArrayPostData.Length);
                }

                using (httpWebReq.GetResponse())
                {
                    HttpWebResponse httpWebResp = (HttpWebResponse)httpWebReq.GetResponse();
                    StreamReader sr = new StreamReader(httpWebResp.GetResponseStream());
                    string SourceCodeAll = sr.ReadToEnd();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 发送9911微博。
        /// </summary>
        /// <param name="Content"></param>
        /// <param name="UserName"></param>
        /// <param name="Pwd"></param>
        /// <returns></returns>
        public bool JjyySendMessage(string Content, string UserName, string Pwd)
        {
            // Same request pattern as the other text senders, but unlike them it also looks inside
            // the reply body before reporting success.
            try
            {
                Encoding utf8;
                utf8 = Encoding.GetEncoding("utf-8");
                string saPostData = HttpUtility.UrlEncode("status", utf8) + "=" +
                             HttpUtility.UrlEncode(Content, utf8);


                byte[] ArrayPostData = Encoding.ASCII.GetBytes(saPostData);


                HttpWebRequest httpWebReq = (HttpWebRequest)WebRequest.Create("http://api.9911.com/statuses/update.xml");
                httpWebReq.Method = "POST";
                httpWebReq.ContentType = "application/x-www-form-urlencoded";
                httpWebReq.ContentLength = ArrayPostData.Length;
                httpWebReq.Credentials = CredentialCache.DefaultCredentials;
                string USAndPW = Convert.ToBase64String(Encoding.ASCII.GetBytes(String.Format("{0}:{1}", UserName, Pwd)));
                httpWebReq.Headers.Add("Authorization", "Basic " + USAndPW);


                using (Stream sw = httpWebReq.GetRequestStream())
                {
                    sw.Write(ArrayPostData, 0, ArrayPostData.Length);
                }

                using (httpWebReq.GetResponse())
                {
                    HttpWebResponse httpWebResp = (HttpWebResponse)httpWebReq.GetResponse();
                    StreamReader sr = new StreamReader(httpWebResp.GetResponseStream());
                    string SourceCodeAll = sr.ReadToEnd();
                    // Success requires the reply text to contain the substring true somewhere. A
                    // reply lacking it returns false even when the HTTP status itself caused no
                    // exception.
                    if (SourceCodeAll.Contains("true"))
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 发送中金在线微博
        /// </summary>
        /// <param name="Content"></param>
        /// <param name="UserName"></param>
        /// <param name="Pwd"></param>
        /// <returns></returns>
        public bool CnfolSendMessage(string Content, string UserName, string Pwd)
        {
            // Same pattern as SohuSendMessage with its own endpoint; success means no exception,
            // and the reply is not examined.
            try
            {
                Encoding utf8;
                utf8 = Encoding.GetEncoding("utf-8");
                string saPostData = HttpUtility.UrlEncode("status", utf8) + "=" +
                             HttpUtility.UrlEncode(Content, utf8);


                byte[] ArrayPostData = Encoding.ASCII.GetBytes(saPostData);


                HttpWebRequest httpWebReq = (HttpWebRequest)WebRequest.Create("http://api.t.cnfol.com/statuses/update.xml");
                httpWebReq.Method = "POST";
                httpWebReq.ContentType = "application/x-www-form-urlencoded";
                httpWebReq.ContentLength = ArrayPostData.Length;
                httpWebReq.Credentials = CredentialCache.DefaultCredentials;
                string USAndPW = Convert.ToBase64String(Encoding.ASCII.GetBytes(String.Format("{0}:{1}", UserName, Pwd)));
                httpWebReq.Headers.Add("Authorization", "Basic " + USAndPW);


                using (Stream sw = httpWebReq.GetRequestStream())
                {
                    sw.Write(ArrayPostData, 0, ArrayPostData.Length);
                }

                using (httpWebReq.GetResponse())
                {
                    HttpWebResponse httpWebResp = (HttpWebResponse)httpWebReq.GetResponse();
                    StreamReader sr = new StreamReader(httpWebResp.GetResponseStream());
                    string SourceCodeAll = sr.ReadToEnd();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 发送F5微博
        /// </summary>
        /// <param name="Content"></param>
        /// <param name="UserName"></param>
        /// <param name="Pwd"></param>
        /// <returns></returns>
        public bool FollowSendMessage(string Content, string UserName, string Pwd)
        {
            // Like SinaSendMessage, this sender puts a fixed key field before the status field,
            // here named api_key.
            try
            {
                Encoding utf8;
                utf8 = Encoding.GetEncoding("utf-8");
                // The resulting body has the form api_key=<key>&status=<encoded text>, with both
                // pairs URL-encoded as UTF-8.
                string saPostData = HttpUtility.UrlEncode("api_key", utf8) + "=" +
                            HttpUtility.UrlEncode("YOUR_FOLLOW5_API_KEY", utf8) + "&" +
                             HttpUtility.UrlEncode("status", utf8) + "=" +
                             HttpUtility.UrlEncode(Content, utf8);


                byte[] ArrayPostData = Encoding.ASCII.GetBytes(saPostData);


                HttpWebRequest httpWebReq = (HttpWebRequest)WebRequest.Create("http://api.follow5.com/api/statuses/update.xml");
                httpWebReq.Method = "POST";
                httpWebReq.ContentType = "application/x-www-form-urlencoded";
                httpWebReq.ContentLength = ArrayPostData.Length;
                httpWebReq.Credentials = CredentialCache.DefaultCredentials;
                string USAndPW = Convert.ToBase64String(Encoding.ASCII.GetBytes(String.Format("{0}:{1}", UserName, Pwd)));
                httpWebReq.Headers.Add("Authorization", "Basic " + USAndPW);


                using (Stream sw = httpWebReq.GetRequestStream())
                {
                    sw.Write(ArrayPostData, 0, ArrayPostData.Length);
                }



                using (httpWebReq.GetResponse())
                {
                    HttpWebResponse httpWebResp = (HttpWebResponse)httpWebReq.GetResponse();
                    StreamReader sr = new StreamReader(httpWebResp.GetResponseStream());
                    string SourceCodeAll = sr.ReadToEnd();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 发送新浪微博
        /// </summary>
        /// <param name="statuses"></param>
        /// <param name="filepath"></param>
        /// <param name="UserName"></param>
        /// <param name="Pwd"></param>
        /// <returns></returns>
        public bool SinaSendPicMessage(string statuses, string filepath,string UserName,string Pwd)
        {
            // Uploads the text and one file as multipart/form-data. The body is written by hand so
            // that ContentLength can be set to the exact byte total before streaming.
            try
            {
                string url = "http://api.t.sina.com.cn/statuses/upload.xml";
                HttpWebRequest httpWebReq = (HttpWebRequest)WebRequest.Create(url);
                // Every delimiter line in the body is this boundary with two extra leading
                // hyphens, as multipart syntax requires. The closing delimiter also gets two
                // trailing hyphens, so the header value and the body strings must change together.
                httpWebReq.ContentType = "multipart/form-data; boundary=---------------------------7da1383ae0206";
                httpWebReq.Method = "POST";
                // httpWebReq.ContentLength 取决于转换为二进制后各组成部分的长度之和
                string pno = UserName + ":" + Pwd;
                // Credentials are given twice: as a CredentialCache entry for this URL, used if
                // the server challenges, and as a preset Authorization header, so the first
                // request already carries them.
                CredentialCache mycache = new CredentialCache();
                mycache.Add(new Uri(url), "Basic", new NetworkCredential(UserName, Pwd));
                httpWebReq.Credentials = mycache;
                httpWebReq.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(pno)));

                // 准备发送的请求头数据
                StringBuilder sb = new StringBuilder();
                sb.Append("-----------------------------7da1383ae0206");
                sb.Append("\r\n");
                sb.Append("Content-Disposition: form-data; name=\"status\"");
                sb.Append("\r\n\r\n");
                // The status is written as raw text and later UTF-8 encoded with the rest of the
                // header block, unlike the Sohu picture sender, which URL-encodes it first.
                sb.Append(statuses);
                sb.Append("\r\n");
                sb.Append("-----------------------------7da1383ae0206");
                sb.Append("\r\n");
                // This part carries the same fixed key value that SinaSendMessage sends in its
                // source form field.
                sb.Append("Content-Disposition: form-data; name=\"source\"");
                sb.Append("\r\n\r\n");
                sb.Append("YOUR_SINA_APP_KEY"); // 开发机注册的app key
                sb.Append("\r\n");
                sb.Append("-----------------------------7da1383ae0206");
                sb.Append("\r\n");
                // The filename parameter is the full local path exactly as given, and the declared
                // content type is image/pjpeg regardless of the file's extension.
                sb.Append("Content-Disposition: form-data; name=\"pic\";filename=\"" + filepath + "\"");
                sb.Append("\r\n");
                sb.Append("Content-Type: ");
                sb.Append("image/pjpeg");
                sb.Append("\r\n\r\n");

                string fileFormdataTemplate = sb.ToString();

                // Non-ASCII status text takes several UTF-8 bytes per character, so lengths are
                // taken from these encoded arrays rather than from string lengths.
                byte[] stat = Encoding.UTF8.GetBytes(fileFormdataTemplate);

                // The footer begins with a line break that ends the file part, then the closing
                // delimiter.
                byte[] footer = Encoding.UTF8.GetBytes("\r\n-----------------------------7da1383ae0206--\r\n");
                using (FileStream fileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                {
                    // Example: a 300-byte header block and a 50,000-byte file give a ContentLength
                    // of 50,300 plus the footer's byte length. Writing any other number of bytes
                    // makes the request fail.
                    long length = stat.Length + fileStream.Length + footer.Length;
                    httpWebReq.ContentLength = length;

                    using (Stream requestStream = httpWebReq.GetRequestStream())
                    {
                        requestStream.Write(stat, 0, stat.Length);

                        // The buffer holds 4096 bytes, or the file length if that is smaller. For
                        // an empty file it has length zero, Read returns 0 at once, and only the
                        // header and footer are sent.
                        byte[] buffer = new byte[Math.Min(4096, (int)fileStream.Length)];

                        int bytesRead = 0;
                        // Each write uses bytesRead rather than the buffer length, because the
                        // last chunk may be shorter than the buffer.
                        while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                            requestStream.Write(buffer, 0, bytesRead);

                        // Write footer 
                        requestStream.Write(footer, 0, footer.Length);
                    }
                }

                // The reply is read and discarded; as in the text senders, success means only that
                // nothing threw.
                using (WebResponse response = httpWebReq.GetResponse())
                {
                    new StreamReader(response.GetResponseStream()).ReadToEnd();
                }
                return true;
            }
            catch(Exception)
            {
                // Also catches a missing or unreadable picture file, since the FileStream is
                // opened inside the try and its exception lands here.
                return false;
            }

        }
        /// <summary>
        /// 发送搜狐图片微博
        /// </summary>
        /// <param name="statuses"></param>
        /// <param name="filepath"></param>
        /// <param name="UserName"></param>
        /// <param name="Pwd"></param>
        /// <returns></returns>
        public bool SohuSendPicMessage(string statuses, string filepath, string UserName, string Pwd)
        {
            // Same multipart layout and length computation as SinaSendPicMessage, but with no
            // source part, so the body has only the status part and the file part.
            try 
            {
                Encoding utf8;
                utf8 = Encoding.GetEncoding("utf-8");
                // The status is URL-encoded before being placed in its part, so it travels as %XX
                // escapes rather than raw UTF-8 text. For example, a space becomes a plus sign.
                string statusString = HttpUtility.UrlEncode(statuses, utf8);
                string url = "http://api.t.sohu.com/statuses/upload.xml";
                HttpWebRequest httpWebReq = (HttpWebRequest)WebRequest.Create(url);
                httpWebReq.ContentType = "multipart/form-data; boundary=---------------------------7da1383ae0206";
                httpWebReq.Method = "POST";
                // httpWebReq.ContentLength 取决于转换为二进制后各组成部分的长度之和
                string pno = UserName + ":" + Pwd;
                CredentialCache mycache = new CredentialCache();
                mycache.Add(new Uri(url), "Basic", new NetworkCredential(UserName, Pwd));
                httpWebReq.Credentials = mycache;
                // Same double credential setup as SinaSendPicMessage: a cache entry for challenges
                // plus a preset Basic header.
                httpWebReq.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(pno)));

                // 准备发送的请求头数据
                StringBuilder sb = new StringBuilder();
                sb.Append("-----------------------------7da1383ae0206");
                sb.Append("\r\n");
                sb.Append("Content-Disposition: form-data; name=\"status\"");
                sb.Append("\r\n\r\n");
                sb.Append(statusString);
                sb.Append("\r\n");
                sb.Append("-----------------------------7da1383ae0206");
                sb.Append("\r\n");
                // As in the Sina upload, the filename is the full local path and the content type
                // is fixed at image/pjpeg.
                sb.Append("Content-Disposition: form-data; name=\"pic\";filename=\"" + filepath + "\"");
                sb.Append("\r\n");
                sb.Append("Content-Type: ");
                sb.Append("image/pjpeg");
                sb.Append("\r\n\r\n");

                string fileFormdataTemplate = sb.ToString();

                byte[] stat = Encoding.UTF8.GetBytes(fileFormdataTemplate);

                byte[] footer = Encoding.UTF8.GetBytes("\r\n-----------------------------7da1383ae0206--\r\n");
                using (FileStream fileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                {
                    // ContentLength is the encoded header length plus the file's length plus the
                    // footer's length. If the file changes size between this line and the copy
                    // loop, the byte count no longer matches.
                    long length = stat.Length + fileStream.Length + footer.Length;
                    httpWebReq.ContentLength = length;

                    using (Stream requestStream = httpWebReq.GetRequestStream())
                    {
                        requestStream.Write(stat, 0, stat.Length);

                        // Same buffer sizing as the Sina upload: at most 4096 bytes, or zero for
                        // an empty file, in which case nothing is copied.
                        byte[] buffer = new byte[Math.Min(4096, (int)fileStream.Length)];

                        int bytesRead = 0;
                        while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                            requestStream.Write(buffer, 0, bytesRead);

                        // Write footer 
                        requestStream.Write(footer, 0, footer.Length);
                    }
                }

                // The reply is read and discarded; success means the upload and the read raised no
                // exception.
                using (WebResponse response = httpWebReq.GetResponse())
                {
                    new StreamReader(response.GetResponseStream()).ReadToEnd();
                }
                return true;
            }
            catch (Exception)
            {
                // Covers network failures, HTTP error statuses and file-open errors alike, all
                // reported to SendMessage as a failed send for this site.
                return false;
            }

        }
    }
}
