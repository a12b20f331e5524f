/*
 * Keeps a small user store in XML files whose root element UserInfo holds User elements with
 * UserId, TuserName, Tpwd and TsiteName children. Each method loads the named file from disk and
 * works on it in memory. The editing methods save the whole document back to the path they loaded,
 * so no state is kept between calls. Every method except ReadXml catches any exception and returns
 * false, while ReadXml lets exceptions reach its caller. CreatXmlFun and CreatUserXmlFun write an
 * empty root-only file for the other methods to fill.
 */
using System;
using System.Xml;

namespace melnonex
{
	/// <summary>
	/// XmlRW 的摘要说明。
	/// </summary>
	class XmlRW
	{
		/// <summary>
		/// 向XML中添加用户节点。
		/// </summary>
		/// <param name="FileName">路径和文件名称。</param>
		/// <param name="TsiteName">网站名称。</param>
		public bool WriteXML(string FileName,string UserCode,string UserName,string UserPassword,string TsiteName)
		{
			 
			try
			{
				XmlDocument doc = new XmlDocument();
				// The file must already exist with a root element; a missing file or root ends in
				// the catch, returns false and leaves the file untouched.
				doc.Load(FileName);
				XmlElement el;
				XmlText text;
				XmlElement el1;
				XmlText text1;
				XmlElement el2;
				XmlText text2;
				XmlElement el21;
				XmlText text21;
				el = doc.CreateElement("UserId");
				text = doc.CreateTextNode(UserCode);
				el1 = doc.CreateElement("TuserName");
				text1 = doc.CreateTextNode(UserName);
				el2 = doc.CreateElement("Tpwd");
				text2 = doc.CreateTextNode(UserPassword);
				el21 = doc.CreateElement("TsiteName");
				text21 = doc.CreateTextNode(TsiteName);
			
				// Each child element is appended first and its text is then added through
				// LastChild, so the text lands inside the element just appended.
				XmlNode newElem = doc.CreateNode("element","User","");
				newElem.AppendChild(el);
				newElem.LastChild.AppendChild(text);
				newElem.AppendChild(el1);
				newElem.LastChild.AppendChild(text1);
				newElem.AppendChild(el2);
				newElem.LastChild.AppendChild(text2);
				newElem.AppendChild(el21);
				newElem.LastChild.AppendChild(text21);
				XmlElement root=doc.DocumentElement;
				// The new User goes after any existing ones with no duplicate check, so writing
				// the same site and user twice leaves two entries.
				root.AppendChild(newElem);
				doc.Save(FileName);
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{

			}
		}

		/// <summary>
		/// 删除XML中节点。
		/// </summary>
		/// <param name="FileName">路径文件名称。</param>
		/// <param name="TsiteName">网站名称。</param>
		/// <param name="TuserName">用户名。</param>
		public bool DeleteNode(string FileName,string TsiteName,string TuserName)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(FileName);
				// The //User path matches User elements at any depth, not only direct children of
				// the root.
				XmlNodeList nodeList = doc.SelectNodes("//User");
				if(nodeList!=null)
				{
					foreach(XmlNode mynode in nodeList)
					{
						
						// A User lacking TsiteName or TuserName makes SelectSingleNode return
						// null, so InnerText throws and the method returns false without saving.
						if((mynode.SelectSingleNode("TsiteName").InnerText==TsiteName)&&(mynode.SelectSingleNode("TuserName").InnerText==TuserName))
						{
							mynode.ParentNode.RemoveChild(mynode);
							// Only the first match is removed, and leaving the loop at once stops
							// enumerating a list that was just changed.
							break;
						}
					}
				}
				// The file is saved and true returned even when no User matched.
				doc.Save(FileName);
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{

			}
		}
		/// <summary>
		/// 检查XML文件是否有效或能否打开
		/// </summary>
		/// <param name="FileName">路径文件名称。</param>
		public bool CheckXmlInfo(string FileName)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(FileName);
				// Success means only that the file parsed as XML; its content is not inspected.
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				 
			}
		}

		/// <summary>
		/// 检查XML文件是否已保存用户密码
		/// </summary>
		/// <param name="FileName">路径文件名称。</param>
		public bool CheckXml(string FileName)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(FileName);
				// Indexing by name gives null when the root is named otherwise, so HasChildNodes
				// throws and the catch returns false; any child node, even text, counts as saved
				// data.
				XmlNode node = doc["UserInfo"];
				if(!node.HasChildNodes)
				{
					return false;
				}
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				 
			}
		}

		/// <summary>
		/// 更新或添加用户节点。
		/// </summary>
		/// <param name="FileName">路径和文件名称。</param>
		/// <param name="TsiteName">网站名称。</param>
		public bool UpdateXML(string FileName,string UserCode,string UserName,string UserPassword,string TsiteName)
		{
			 
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(FileName);
				XmlNode node = doc["UserInfo"];
				// An empty root takes the new User directly, with no search.
				if(!node.HasChildNodes)
				{
				
					XmlElement el;
					XmlText text;
					XmlElement el1;
					XmlText text1;
					XmlElement el2;
					XmlText text2;
					XmlElement el21;
					XmlText text21;
					el = doc.CreateElement("UserId");
					text = doc.CreateTextNode(UserCode);
					el1 = doc.CreateElement("TuserName");
					text1 = doc.CreateTextNode(UserName);
					el2 = doc.CreateElement("Tpwd");
					text2 = doc.CreateTextNode(UserPassword);
					el21 = doc.CreateElement("TsiteName");
					text21 = doc.CreateTextNode(TsiteName);
			
					XmlNode newElem = doc.CreateNode("element","User","");
					newElem.AppendChild(el);
					newElem.LastChild.AppendChild(text);
					newElem.AppendChild(el1);
					newElem.LastChild.AppendChild(text1);
					newElem.AppendChild(el2);
					newElem.LastChild.AppendChild(text2);
					newElem.AppendChild(el21);
					newElem.LastChild.AppendChild(text21);
					XmlElement root=doc.DocumentElement;
					root.AppendChild(newElem);
				}
				else
				{
					XmlNodeList nodeList = doc.SelectNodes("//User");
					if(nodeList!=null)
					{
						bool notFound=true;
						foreach(XmlNode mynode in nodeList)
						{
							// Since the match already requires TuserName to equal UserName, the
							// update in effect changes only Tpwd; UserCode is used only when a new
							// node is built.
							if((mynode.SelectSingleNode("TsiteName").InnerText==TsiteName)&&(mynode.SelectSingleNode("TuserName").InnerText==UserName))
							{

								mynode.SelectSingleNode("TuserName").InnerText=UserName;
								mynode.SelectSingleNode("Tpwd").InnerText=UserPassword;

								notFound=false;
								break;
							}
							 
						}
						// notFound stays true when no node matched, so the entry is appended rather than
						// lost.
						if(notFound)
						{
							XmlElement el;
							XmlText text;
							XmlElement el1;
							XmlText text1;
							XmlElement el2;
							XmlText text2;
							XmlElement el21;
							XmlText text21;
							el = doc.CreateElement("UserId");
							text = doc.CreateTextNode(UserCode);
							el1 = doc.CreateElement("TuserName");
							text1 = doc.CreateTextNode(UserName);
							el2 = doc.CreateElement("Tpwd");
							text2 = doc.CreateTextNode(UserPassword);
							el21 = doc.CreateElement("TsiteName");
							text21 = doc.CreateTextNode(TsiteName);
			
							XmlNode newElem = doc.CreateNode("element","User","");
							newElem.AppendChild(el);
							newElem.LastChild.AppendChild(text);
							newElem.AppendChild(el1);
							newElem.LastChild.AppendChild(text1);
							newElem.AppendChild(el2);
							newElem.LastChild.AppendChild(text2);
							newElem.AppendChild(el21);
							newElem.LastChild.AppendChild(text21);
							XmlElement root=doc.DocumentElement;
							root.AppendChild(newElem);

						}
					}

				}
				doc.Save(FileName);
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{

			}
		}
		/// <summary>
		/// 更新或添加用户名和密码。
		/// </summary>
		/// <param name="FileName">路径和文件名称。</param>
		public bool InsertUserXML(string FileName,string UserName,string UserPassword)
		{
			 
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(FileName);
				XmlNode node = doc["UserInfo"];
				// A missing UserInfo root makes this throw, so the catch returns false and nothing
				// is saved.
				if(!node.HasChildNodes)
				{
				
					XmlElement el;
					XmlText text;
					XmlElement el1;
					XmlText text1;
				 
					 
					el1 = doc.CreateElement("TuserName");
					text1 = doc.CreateTextNode(UserName);
					el = doc.CreateElement("Tpwd");
					text = doc.CreateTextNode(UserPassword);
					XmlNode newElem = doc.CreateNode("element","User","");
					newElem.AppendChild(el1);
					newElem.LastChild.AppendChild(text1);
					newElem.AppendChild(el);
					newElem.LastChild.AppendChild(text);
				
					XmlElement root=doc.DocumentElement;
					root.AppendChild(newElem);
				}
				else
				{
					XmlNodeList nodeList = doc.SelectNodes("//User");
					if(nodeList!=null)
					{
						bool notFound=true;
						foreach(XmlNode mynode in nodeList)
						{
							// Unlike UpdateXML, this match ignores the site, so one entry per user
							// name is kept and its password replaced.
							if(mynode.SelectSingleNode("TuserName").InnerText==UserName)
							{

								mynode.SelectSingleNode("TuserName").InnerText=UserName;
								mynode.SelectSingleNode("Tpwd").InnerText=UserPassword;
								notFound=false;
								break;
							}
							 
						}
						if(notFound)
						{
							XmlElement el;
							XmlText text;
							XmlElement el1;
							XmlText text1;
						 
							// Nodes built here carry only TuserName and Tpwd, so when DeleteNode,
							// UpdateXML or ReadXml reach one in their loops, the TsiteName lookup
							// throws.
							el1 = doc.CreateElement("TuserName");
							text1 = doc.CreateTextNode(UserName);
							el = doc.CreateElement("Tpwd");
							text = doc.CreateTextNode(UserPassword);
							XmlNode newElem = doc.CreateNode("element","User","");
							newElem.AppendChild(el1);
							newElem.LastChild.AppendChild(text1);
							newElem.AppendChild(el);
							newElem.LastChild.AppendChild(text);
				
							XmlElement root=doc.DocumentElement;
							root.AppendChild(newElem);

						}
					}

				}
				doc.Save(FileName);
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{

			}
		}

		/// <summary>
		/// 读取返回用户名和密码数组。
		/// </summary>
		/// <param name="FileName">路径和文件名称。</param>
		/// <param name="TsiteName">网站名称。</param>
		/// <param name="TuserName">用户名。</param>
		public string[] ReadXml(string FileName,string TsiteName,string TuserName)
		{
			XmlDocument doc = new XmlDocument();
			// There is no try block, so a missing file, malformed XML or a missing UserInfo root
			// throws to the caller.
			doc.Load(FileName);
			XmlNode node = doc["UserInfo"];
			// Both slots stay null unless a User matches, so callers always get a two-element
			// array back.
			string[] strMessage=new string[2];
			if(node.HasChildNodes)
			{
				XmlNodeList nodeList = doc.SelectNodes("//User");
				if(nodeList!=null)
				{
					foreach(XmlNode mynode in nodeList)
					{
						
						// The loop does not stop at a match, so if several Users share site and
						// name, the values of the last one are returned.
						if((mynode.SelectSingleNode("TsiteName").InnerText==TsiteName)&&(mynode.SelectSingleNode("TuserName").InnerText==TuserName))
						{
							strMessage[0]=mynode.SelectSingleNode("TuserName").InnerText;
							strMessage[1]=mynode.SelectSingleNode("Tpwd").InnerText;
							
						}
					}
					return strMessage;
				}
				else
				{
					return strMessage;
				}
			
			}
			return strMessage;
		}

		 

		/// <summary>
		/// 建立xml文件。
		/// </summary> 
		/// <returns>返回是否创建成功。</returns>
		public bool CreatXmlFun()
		{
			try
			{
				// 创建一个XML Document的实例
				XmlDocument doc = new XmlDocument();

				//创建XML Declaration  
				XmlNode node = doc.CreateNode(System.Xml.XmlNodeType.XmlDeclaration, "", "");    
				// The declaration is appended before the root so the saved file starts with it.
				doc.AppendChild(node);

				//创建根节点   
				XmlElement root = doc.CreateElement("", "UserInfo", "");
				// After this, the document is saved over any existing TuserInfo.xml in the base
				// directory, discarding whatever users it held.
				doc.AppendChild(root);
 
				//创建文件地址
				string path=AppDomain.CurrentDomain.BaseDirectory; 
				 
				
				//将新建的XML文件保存到程序的当前目录中   
				doc.Save(path+ @"\TuserInfo.xml");
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 建立xml文件。
		/// </summary> 
		/// <returns>返回是否创建成功。</returns>
		public bool CreatUserXmlFun()
		{
			try
			{
				// 创建一个XML Document的实例
				XmlDocument doc = new XmlDocument();

				//创建XML Declaration  
				XmlNode node = doc.CreateNode(System.Xml.XmlNodeType.XmlDeclaration, "", "");    
				doc.AppendChild(node);

				//创建根节点   
				XmlElement root = doc.CreateElement("", "UserInfo", "");
				// The structure is the same as in CreatXmlFun but is saved to UserInfo.xml,
				// replacing any existing file of that name.
				doc.AppendChild(root);
 
				//创建文件地址
				string path=AppDomain.CurrentDomain.BaseDirectory; 
				 
				
				//将新建的XML文件保存到程序的当前目录中   
				doc.Save(path+ @"\UserInfo.xml");
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
