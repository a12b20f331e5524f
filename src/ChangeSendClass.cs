/*
 * Posts one message to every checked microblog account and returns a summary of the result.
 * ChangeSend picks between two paths: it uses the text-only path when the picture box has no
 * ImageLocation, and the picture path otherwise. Each path pairs the two lists by index and reads
 * that account's entry from TuserInfo.xml through XmlRW.ReadXml. It then dispatches on the site
 * name to the matching SendMessageClass method and collects one failure note per unsuccessful site
 * into the returned text.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace melnonex
{
    class ChangeSendClass
    {
        /// <summary>
        /// CheckedUsername must hold at least as many items as CheckedSitename, because item i of
        /// each list describes the same account. Only the presence of picbox.ImageLocation is
        /// checked; the file actually uploaded comes from openfile.FileName.
        /// </summary>
        public string ChangeSend(PictureBox picbox, OpenFileDialog openfile, ArrayList CheckedSitename, ArrayList CheckedUsername, string Content)
        {
            // Stays empty while every send succeeds, so an empty string at the end means full
            // success.
            string failinfo = "";//临时变量字符串
            //不带图片
            if (picbox.ImageLocation == null)
            {
               
                String sitename;//临时变量SubString
                String username;//临时变量SubString2
                // The site list alone sets the loop bound, so extra usernames are ignored.
                int sites = CheckedSitename.Count;//临时变量用来当做循环count数
                string[] sendinfo = new string[2];//把返回的值放到数组中。
                SendMessageClass mysender = new SendMessageClass();//发送微博类
                // Sends run one after another; a failed site is only noted and does not stop the
                // remaining sends.
                for (int i = 0; i < sites; i++)//循环发送微博
                {
                    sitename = CheckedSitename[i].ToString();
                    username = CheckedUsername[i].ToString();
                    //调用发送信息外部类发送微博
                    sendinfo = new XmlRW().ReadXml(AppDomain.CurrentDomain.BaseDirectory + "/TuserInfo.xml", sitename, username);

                    // Site names must match these literals exactly, including full-width
                    // characters, or the default branch is taken.
                    switch (sitename)
                    {
                        case "新浪微博":
                            {
                                // Each sender reports failure by returning false; the matching
                                // site's failure text is then appended, so several failures
                                // concatenate in list order.
                                if (!mysender.SinaSendMessage(Content, sendinfo[0], sendinfo[1]))
                                {
                                    failinfo = failinfo + "新浪微博发送失败！";

                                }
                                break;
                            }
                        case "搜狐微博":
                            {
                                if (!mysender.SohuSendMessage(Content, sendinfo[0], sendinfo[1]))
                                {
                                    failinfo = failinfo + "搜狐微博发送失败！";

                                }
                                break;
                            }
                        case "嘀咕网":
                            {
                                if (!mysender.DiguSendMessage(Content, sendinfo[0], sendinfo[1]))
                                {
                                    failinfo = failinfo + "嘀咕网发送失败！";

                                }
                                break;
                            }
                        case "Follow5":
                            {
                                if (!mysender.FollowSendMessage(Content, sendinfo[0], sendinfo[1]))
                                {
                                    failinfo = failinfo + "Follow5发送失败！";

                                }
                                break;
                            }
                        case "做啥网":
                            {
                                if (!mysender.ZuosaSendMessage(Content, sendinfo[0], sendinfo[1]))
                                {
                                    failinfo = failinfo + "做啥网发送失败！";

                                }
                                break;
                            }
                        case "中金在线":
                            {
                                if (!mysender.CnfolSendMessage(Content, sendinfo[0], sendinfo[1]))
                                {
                                    failinfo = failinfo + "中金在线发送失败！";

                                }
                                break;
                            }
                        case "9911":
                            {
                                if (!mysender.JjyySendMessage(Content, sendinfo[0], sendinfo[1]))
                                {
                                    failinfo = failinfo + "9911发送失败！";

                                }
                                break;
                            }
                        case "人间网":
                            {
                                if (!mysender.RenjianSendMessage(Content, sendinfo[0], sendinfo[1]))
                                {
                                    failinfo = failinfo + "人间网发送失败！";

                                }
                                break;
                            }
                        case "雷猴网":
                            {
                                if (!mysender.LeiHouSendMessage(Content, sendinfo[0], sendinfo[1]))
                                {
                                    failinfo = failinfo + "雷猴网发送失败！";

                                }
                                break;
                            }

                        // An unrecognised site name is skipped without a send and without a
                        // failure note, so it does not affect the summary.
                        default:
                            {
                                break;
                            }


                    }



                }
                // With no failures the fixed success text is returned instead of the concatenated
                // notes.
                if (failinfo == "")
                {
                    return "发送成功！";
                }
                else
                {
                    // For example, if Sina and Sohu are checked and only Sohu fails, this returns
                    // "搜狐微博发送失败！其余微博发送成功！".
                    return failinfo + "其余微博发送成功！";
                }
            }
            //带图片
            else
            {
                String sitename;//临时变量SubString
                String username;//临时变量SubString2
                int sites = CheckedSitename.Count;//临时变量用来当做循环count数
                string[] sendinfo = new string[2];//把返回的值放到数组中。
                SendMessageClass mysender = new SendMessageClass();//发送带图片的微博类对象

                // Same pairing and credential lookup as the text path, but only the two
                // picture-capable senders are called.
                for (int i = 0; i < sites; i++)//循环发送微博
                {
                    sitename = CheckedSitename[i].ToString();
                    username = CheckedUsername[i].ToString();
                    //调用发送信息外部类发送微博
                    sendinfo = new XmlRW().ReadXml(AppDomain.CurrentDomain.BaseDirectory + "/TuserInfo.xml", sitename, username);
                    // Only these two sites accept a picture; any other checked site is not sent
                    // to and is reported as failed.
                    switch (sitename)
                    {
                        case "新浪微博":
                            {
                                // The picture sender receives openfile.FileName as the image path,
                                // so the dialog must still hold the file that was shown.
                                if (!mysender.SinaSendPicMessage(Content, openfile.FileName, sendinfo[0], sendinfo[1]))
                                {
                                    failinfo = failinfo + "新浪微博发送失败！";

                                }
                                break;
                            }
                        case "搜狐微博":
                            {
                                if (!mysender.SohuSendPicMessage(Content, openfile.FileName, sendinfo[0], sendinfo[1]))
                                {
                                    failinfo = failinfo + "搜狐微博发送失败！";

                                }
                                break;
                            }
                        // Text-only sites land here when a picture is attached and receive
                        // nothing, so they count as failed.
                        default:
                            {
                                // Unlike the text path, the site name itself is used in the note
                                // here, because the default branch covers several sites.
                                failinfo = failinfo + sitename + "发送失败！";
                                break;
                            }


                    }


                }
                // Builds the summary the same way as the text path.
                if (failinfo == "")
                {
                    return "发送成功！";
                }
                else
                {
                    return failinfo + "其余微博发送成功！";
                }
            }
           
        }
        
    }
}
