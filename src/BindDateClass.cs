/*
 * Fills a WinForms checked list box, or a pair of lists, from XML files in the application base
 * directory by reading each file into a DataSet and walking its first table row by row. XmlRW
 * decides whether to read at all. A file that cannot be loaded makes it call CreatXmlFun and
 * return false. A file whose root has no children also returns false. Only then are rows copied.
 * The two list-box methods differ only in whether each added item is checked afterwards.
 */
using System;
using System.Web;
using System.Data;
using System.Windows.Forms;
using System.Web.UI.WebControls;

namespace melnonex
{
	/// <summary>
	/// BindDateClass 的摘要说明。
	/// </summary>
	class BindDateClass
	{
		/// <summary>
		/// 绑定数据 
		/// </summary>
		public bool bindDeldate(CheckedListBox chklistbox)
		{
			XmlRW objXmlRW=new XmlRW();
			string path=AppDomain.CurrentDomain.BaseDirectory; 
			if(!(objXmlRW.CheckXmlInfo(path+"/TuserInfo.xml")))
			{
				// The recreated file holds only an empty root, so later calls still return false
				// from CheckXml until users are written to it.
				objXmlRW.CreatXmlFun();
				return false;
			}
			if(objXmlRW.CheckXml(path+"/TuserInfo.xml"))
			{
				DataSet ds=new System.Data.DataSet(); 
				ds.ReadXml(path+"/TuserInfo.xml");
				int num=ds.Tables[0].Rows.Count;
				
				for(int i=0;i<num;i++)
				{
					
					// With User nodes laid out as XmlRW.WriteXML writes them (UserId, TuserName,
					// Tpwd, TsiteName), column 3 is TsiteName and column 1 is TuserName, so each
					// item reads "site:user" and keeps the user name as its value.
					chklistbox.Items.Add(new ListItem(ds.Tables[0].Rows[i][3].ToString()+":"+ds.Tables[0].Rows[i][1].ToString(),ds.Tables[0].Rows[i][1].ToString()));
				 
				}
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 绑定数据 
		/// </summary>
		public bool binddate(CheckedListBox chklistbox)
		{
			XmlRW objXmlRW=new XmlRW();
			string path=AppDomain.CurrentDomain.BaseDirectory; 
			if(!(objXmlRW.CheckXmlInfo(path+"/TuserInfo.xml")))
			{
				objXmlRW.CreatXmlFun();
				return false;
			}
			if(objXmlRW.CheckXml(path+"/TuserInfo.xml"))
			{
				DataSet ds=new System.Data.DataSet(); 
				ds.ReadXml(path+"/TuserInfo.xml");
				int num=ds.Tables[0].Rows.Count;
				
				for(int i=0;i<num;i++)
				{
					
					chklistbox.Items.Add(new ListItem(ds.Tables[0].Rows[i][3].ToString()+":"+ds.Tables[0].Rows[i][1].ToString(),ds.Tables[0].Rows[i][1].ToString()));
					// Index i points at the item just added only if the list was empty before the
					// call; existing items would shift it.
					chklistbox.SetItemChecked(i,true);
				}
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 绑定数据 
		/// </summary>
		public bool bindAd(System.Collections.ArrayList Adname,System.Collections.ArrayList Adlink)
		{
			XmlRW objXmlRW=new XmlRW();
			string path=AppDomain.CurrentDomain.BaseDirectory; 
			if(!(objXmlRW.CheckXmlInfo(path+"/Ad.xml")))
			{
				objXmlRW.CreatXmlFun();
				return false;
			}
			if(objXmlRW.CheckXml(path+"/Ad.xml"))
			{
				DataSet ds=new System.Data.DataSet(); 
				ds.ReadXml(path+"/Ad.xml");
				int num=ds.Tables[0].Rows.Count;
				
				for(int i=0;i<num;i++)
				{
					// Columns 0 and 1 of the same row go to the two lists at the same position, so
					// Adname[k] pairs with Adlink[k].
					Adname.Add(ds.Tables[0].Rows[i][0].ToString());
					Adlink.Add(ds.Tables[0].Rows[i][1].ToString());
				}
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
