/*
 * Loads one XML string-resource document and serves localized text from it, choosing a section by
 * element kind ("property", "string" or "message") and a namespace name through LibXml. Property
 * sections rename controls, ListView columns, bar items and tool-strip items, matching the part of
 * each child element name before the dot against a component Name. String sections give plain or
 * String.Format-ed text, and message sections drive MessageBox.Show with a title, buttons, an icon
 * and a default button read from attributes. The escaped "\n" marker becomes Environment.NewLine
 * on every read path. LoadStringResourceFile must succeed first, or the string and message methods
 * return "", empty lists or DialogResult.None. ChangeDialogLayout does not use the XML; it applies
 * compiled form resources for a culture.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using DevExpress.Utils;
using DevExpress.XtraBars;

using Welbetor.FAM3.Library;
using TextList = Welbetor.FAM3.Library.LibXml.TextList;

namespace Welbetor.FAM3
{
	public class MultiLingual
	{
		/// <summary>
		/// This is true only after the last call to LoadStringResourceFile completed without an
		/// exception.
		/// </summary>
		private bool m_bLoaded = false;
		/// <summary>
		/// A single document is shared by every lookup and is reloaded in place by
		/// LoadStringResourceFile.
		/// </summary>
		private XmlDocument m_oDoc = new XmlDocument();

		public MultiLingual()
		{
		}

		/// <summary>
		/// Returns false with the exception message in sError when loading fails, and true with
		/// sError set to "" on success.
		/// </summary>
		public bool LoadStringResourceFile(string sFilePath, out string sError)
		{
			try
			{
				// The flag is cleared before loading, so a failed reload leaves the getters
				// returning empty results.
				m_bLoaded = false;
				m_oDoc.Load(sFilePath);
				m_bLoaded = true;
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}

			sError = "";
			return true;
		}

		public bool ChangeStringResource(string sNameSpace, Control oControl)
		{
			return ChangeStringResource(sNameSpace, oControl, null);
		}

		/// <summary>
		/// Reads only the first "property" section matching sNameSpace into a TextList and applies
		/// it in three passes. The "this.Text" entry goes to oControl itself, the entries whose
		/// prefix matches a nested control or ListView column go there, and, when oManager is
		/// given, the Caption, Hint and Description entries go to bar items. Every path returns
		/// true, including an unknown namespace, which changes nothing.
		/// </summary>
		public bool ChangeStringResource(string sNameSpace, Control oControl, BarManager oManager)
		{
			string sError;
			XmlNodeList oList;
			TextList oTextList = new TextList();

			// Copy XmlDocument to TextList
			GetStringList(sNameSpace, out oList, out sError);
			// An unknown namespace yields no section, and the controls keep their current text.
			if (oList.Count == 0) return true;
			XmlNode oNode = oList[0];
			for (int i = 0; i < oNode.ChildNodes.Count; i++)
			{
				// Each child element name becomes a key, for example "btnOk.Text", and its text
				// becomes the value with "\n" turned into real line breaks.
				oTextList.AddEx(oNode.ChildNodes[i].Name, oNode.ChildNodes[i].InnerText.Replace(@"\n", Environment.NewLine));
			}

			// A non-empty "this.Text" value replaces the caption of the control passed in, such as
			// the form itself.
			string sText = oTextList.GetValue("this.Text");
			if (sText != "") oControl.Text = sText;

			UpdateTextProperty(oControl, oTextList);

			if (oManager != null)
			{
				foreach (BarItem oItem in oManager.Items)
				{
					// An item without a Name could only match a key with an empty prefix, so it is
					// skipped.
					if (oItem.Name == "") continue;

					foreach (KeyValuePair<string, string> oPair in oTextList)
					{
						string sKey = oPair.Key;
						// For example, "barSave.Caption" splits into "barSave" and "Caption",
						// while "a.b.c" gives three parts and is ignored.
						string[] sList = sKey.Split(Const.XMLFile.SeparatorMark);
						if (sList.Length != 2) continue;

						if (oItem.Name != sList[0]) continue;

						switch (sList[1])
						{
							case Const.CtrlTag.Caption:
								oItem.Caption = oPair.Value;
								break;
							case Const.CtrlTag.Hint:
								// A Hint entry replaces the item's whole SuperTip with a new
								// tooltip that holds only a title line.
								oItem.SuperTip = new SuperToolTip();
								oItem.SuperTip.Items.AddTitle(oPair.Value);
								break;
							case Const.CtrlTag.Description:
								oItem.Description = oPair.Value;
								break;
							// Other suffixes, such as Text, have no effect on bar items.
							default:
								break;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Switches the calling thread's UI culture to sLangCode, without user overrides, and keeps
		/// it switched after returning. It then applies oType's compiled resources to each direct
		/// child by its Name and finally to oControl under the "$this" prefix. Only direct children
		/// are visited, not nested ones.
		/// </summary>
		public void ChangeDialogLayout(Control oControl, Type oType, string sLangCode)
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(sLangCode, false);

			System.ComponentModel.ComponentResourceManager oLang = new System.ComponentModel.ComponentResourceManager(oType);

			foreach (Control oChild in oControl.Controls)
			{
				if (oChild.Name == null) continue;

				try
				{
					// A failure on one child is swallowed so that the remaining children still
					// receive their resources.
					oLang.ApplyResources(oChild, oChild.Name);
				}
				catch
				{
				}
			}

			// This call has no catch, so an exception raised here reaches the caller after the
			// children have already been updated.
			oLang.ApplyResources(oControl, Const.Layout.This);
		}

		/// <summary>
		/// Returns every entry of the "string" section for sNameSpace, with "\n" markers converted.
		/// It returns an empty list when no file is loaded.
		/// </summary>
		public TextList GetString(string sNameSpace)
		{
			string sError = "";
			TextList oValue;
			TextList oTextList = new TextList();

			if (m_bLoaded == false) return new TextList();

			oValue = LibXml.GetTextListFromDoc(m_oDoc, Const.StrTag.String, sNameSpace, ref sError);

			// An empty result from LibXml is passed back unchanged.
			if (oValue.Count == 0) return oValue;
			foreach (string sName in oValue.Keys)
			{
				// Each entry is copied as read and then overwritten when it holds the marker, so
				// every key is kept whether or not it was converted.
				oTextList.Add(sName, oValue[sName]);
				string sTemp = oValue.GetValue(sName);
				if (sTemp.Contains(Const.XMLFile.NewLine) == true)
				{
					oTextList[sName] = sTemp.Replace(Const.XMLFile.NewLine, Environment.NewLine);
				}
			}
			return oTextList;
		}

		/// <summary>
		/// Returns the text of the first child element named exactly sTag in the first matching
		/// "string" section, or "" when the section or the tag is missing.
		/// </summary>
		public string GetString(string sNameSpace, string sTag)
		{
			string sError = "";
			string sResult;

			if (m_bLoaded == false) return "";

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.StrTag.String, sNameSpace, ref sError);

			if (oList.Count == 0) return "";
            XmlNode oNode = oList[0];
			GetMatchResource(oNode, sTag, out sResult);

			sResult = sResult.Replace(Const.XMLFile.NewLine, Environment.NewLine);
			return sResult;
		}

        /// <summary>
        /// Unlike GetString, this scans every matching "string" section and collects every child
        /// named sTag in document order, so repeated tags all appear in the list.
        /// </summary>
        public List<string> GetStrings(string sNameSpace, string sTag)
        {
            List<string> sList = new List<string>();

            if (m_bLoaded == false) return sList;

            string sError = "";
            XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.StrTag.String, sNameSpace, ref sError);
            
            if (oList == null) return sList;

            foreach (XmlNode oNode in oList)
            {
                foreach (XmlNode oListChildNode in oNode.ChildNodes)
                {
                    if (oListChildNode.Name == sTag)
                    {
                        sList.Add(oListChildNode.InnerText.Replace(Const.XMLFile.NewLine, Environment.NewLine));
                    }
                }
            }
                        
            return sList;         
        }

		/// <summary>
		/// Fills {0}, {1} and so on from oExData. For example, "Saved {0}" with "a.xml" gives
		/// "Saved a.xml". If String.Format throws, for instance on "{2}" with only one argument,
		/// the method returns the text with converted newlines but no formatting.
		/// </summary>
		public string GetString(string sNameSpace, string sTag, object[] oExData)
		{
			string sError = "";
			string sResult;

			if (m_bLoaded == false) return "";

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.StrTag.String, sNameSpace, ref sError);

			if (oList.Count == 0) return "";
			XmlNode oNode = oList[0];
			GetMatchResource(oNode, sTag, out sResult);
			try
			{
				sResult = sResult.Replace(Const.XMLFile.NewLine, Environment.NewLine);
				sResult = String.Format(sResult, oExData);
			}
			catch
			{
			}
			return sResult;
		}

		/// <summary>
		/// This is the single-argument form of the overload above and follows the same lookup and
		/// the same fallback on format errors.
		/// </summary>
		public string GetString(string sNameSpace, string sTag, object oExData)
		{
			string sError = "";
			string sResult;

			if (m_bLoaded == false) return "";

            XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.StrTag.String, sNameSpace, ref sError);

			if (oList.Count == 0) return "";
            XmlNode oNode = oList[0];
            GetMatchResource(oNode, sTag, out sResult);
			try
			{
				sResult = sResult.Replace(Const.XMLFile.NewLine, Environment.NewLine);
				sResult = String.Format(sResult, oExData);
			}
			catch
			{
			}
			return sResult;
		}

		/// <summary>
		/// Formats with two arguments; a format error returns the unformatted text.
		/// </summary>
		public string GetString(string sNameSpace, string sTag, object oExData0, object oExData1)
		{
			string sError = "";
			string sResult;

			if (m_bLoaded == false) return "";

            XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.StrTag.String, sNameSpace, ref sError);

			if (oList.Count == 0) return "";
            XmlNode oNode = oList[0];
            GetMatchResource(oNode, sTag, out sResult);
			try
			{
				sResult = sResult.Replace(Const.XMLFile.NewLine, Environment.NewLine);
				sResult = String.Format(sResult, oExData0, oExData1);
			}
			catch
			{
			}
			return sResult;
		}

		/// <summary>
		/// Formats with three arguments; a format error returns the unformatted text.
		/// </summary>
		public string GetString(string sNameSpace, string sTag, object oExData0, object oExData1, object oExData2)
		{
			string sError = "";
			string sResult;

			if (m_bLoaded == false) return "";

            XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.StrTag.String, sNameSpace, ref sError);

			if (oList.Count == 0) return "";
            XmlNode oNode = oList[0];
            GetMatchResource(oNode, sTag, out sResult);
			try
			{
				sResult = sResult.Replace(Const.XMLFile.NewLine, Environment.NewLine);
				sResult = String.Format(sResult, oExData0, oExData1, oExData2);
			}
			catch
			{
			}
			return sResult;
		}

		/// <summary>
		/// Shows the message element sTag from the first "message" section for sNameSpace, with the
		/// title, buttons, icon and default button chosen by SetMessageItem. It returns the button
		/// the user pressed, or DialogResult.None when nothing is loaded or the lookup fails.
		/// </summary>
		public DialogResult ShowMessage(string sNameSpace, string sTag)
		{
			string sError = "";
			string sTitle = "";
			string sMsg = "";

			if (m_bLoaded == false) return DialogResult.None;

            XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.MsgTag.Message, sNameSpace, ref sError);

			System.Windows.Forms.MessageBoxButtons oButton;
			System.Windows.Forms.MessageBoxIcon oIcon;
			System.Windows.Forms.MessageBoxDefaultButton oDefButton;

            // An unknown namespace leaves the list empty, its first entry null and SetMessageItem
            // failing, so no box is shown.
            if (SetMessageItem(oList[0], sTag, out sTitle, out sMsg, out oButton, out oIcon, out oDefButton, out sError) == false) return DialogResult.None;

			return System.Windows.Forms.MessageBox.Show(sMsg, sTitle, oButton, oIcon, oDefButton);
		}

		/// <summary>
		/// Only the message text is formatted, and the title is shown as read. If formatting fails,
		/// the box still appears with the raw text.
		/// </summary>
		public DialogResult ShowMessage(string sNameSpace, string sTag, object[] oExData)
		{
			string sError = "";
			string sTitle = "";
			string sMsg = "";

			if (m_bLoaded == false) return DialogResult.None;

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.MsgTag.Message, sNameSpace, ref sError);

			System.Windows.Forms.MessageBoxButtons oButton;
			System.Windows.Forms.MessageBoxIcon oIcon;
			System.Windows.Forms.MessageBoxDefaultButton oDefButton;

            if (SetMessageItem(oList[0], sTag, out sTitle, out sMsg, out oButton, out oIcon, out oDefButton, out sError) == false) return DialogResult.None;
			try
			{
				sMsg = String.Format(sMsg, oExData);
			}
			catch
			{
			}

			return System.Windows.Forms.MessageBox.Show(sMsg, sTitle, oButton, oIcon, oDefButton);
		}

		/// <summary>
		/// This is the single-argument form; if formatting fails, the box still shows the
		/// unformatted message.
		/// </summary>
		public DialogResult ShowMessage(string sNameSpace, string sTag, object oExData)
		{
			string sError = "";
			string sTitle = "";
			string sMsg = "";

			if (m_bLoaded == false) return DialogResult.None;

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.MsgTag.Message, sNameSpace, ref sError);

			System.Windows.Forms.MessageBoxButtons oButton;
			System.Windows.Forms.MessageBoxIcon oIcon;
			System.Windows.Forms.MessageBoxDefaultButton oDefButton;

            if (SetMessageItem(oList[0], sTag, out sTitle, out sMsg, out oButton, out oIcon, out oDefButton, out sError) == false) return DialogResult.None;
			try
			{
				sMsg = String.Format(sMsg, oExData);
			}
			catch
			{
			}

			return System.Windows.Forms.MessageBox.Show(sMsg, sTitle, oButton, oIcon, oDefButton);
		}
		/// <summary>
		/// Makes the box modal to oOwnerWindow; otherwise it behaves like the matching overload
		/// without an owner.
		/// </summary>
		public DialogResult ShowMessage(System.Windows.Forms.IWin32Window oOwnerWindow, string sNameSpace, string sTag)
		{
			string sError = "";
			string sTitle = "";
			string sMsg = "";

			if (m_bLoaded == false) return DialogResult.None;

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.MsgTag.Message, sNameSpace, ref sError);

			System.Windows.Forms.MessageBoxButtons oButton;
			System.Windows.Forms.MessageBoxIcon oIcon;
			System.Windows.Forms.MessageBoxDefaultButton oDefButton;

            if (SetMessageItem(oList[0], sTag, out sTitle, out sMsg, out oButton, out oIcon, out oDefButton, out sError) == false) return DialogResult.None;

			return System.Windows.Forms.MessageBox.Show(oOwnerWindow, sMsg, sTitle, oButton, oIcon, oDefButton);
		}

		/// <summary>
		/// This is the owner-window form with one format argument; if formatting fails, the
		/// unformatted message is shown.
		/// </summary>
		public DialogResult ShowMessage(System.Windows.Forms.IWin32Window oOwnerWindow, string sNameSpace, string sTag, object oExData)
		{
			string sError = "";
			string sTitle = "";
			string sMsg = "";

			if (m_bLoaded == false) return DialogResult.None;

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.MsgTag.Message, sNameSpace, ref sError);

			System.Windows.Forms.MessageBoxButtons oButton;
			System.Windows.Forms.MessageBoxIcon oIcon;
			System.Windows.Forms.MessageBoxDefaultButton oDefButton;

            if (SetMessageItem(oList[0], sTag, out sTitle, out sMsg, out oButton, out oIcon, out oDefButton, out sError) == false) return DialogResult.None;
			try
			{
				sMsg = String.Format(sMsg, oExData);
			}
			catch
			{
			}

			return System.Windows.Forms.MessageBox.Show(oOwnerWindow, sMsg, sTitle, oButton, oIcon, oDefButton);
		}

		/// <summary>
		/// Formats the message with two arguments before showing it; if formatting fails, the box
		/// shows the raw text.
		/// </summary>
		public DialogResult ShowMessage(string sNameSpace, string sTag, object oExData0, object oExData1)
		{
			string sError = "";
			string sTitle = "";
			string sMsg = "";

			if (m_bLoaded == false) return DialogResult.None;

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.MsgTag.Message, sNameSpace, ref sError);

			System.Windows.Forms.MessageBoxButtons oButton;
			System.Windows.Forms.MessageBoxIcon oIcon;
			System.Windows.Forms.MessageBoxDefaultButton oDefButton;

            if (SetMessageItem(oList[0], sTag, out sTitle, out sMsg, out oButton, out oIcon, out oDefButton, out sError) == false) return DialogResult.None;
			try
			{
				sMsg = String.Format(sMsg, oExData0, oExData1);
			}
			catch
			{
			}

			return System.Windows.Forms.MessageBox.Show(sMsg, sTitle, oButton, oIcon, oDefButton);
		}

		/// <summary>
		/// This is the owner-window form with two format arguments.
		/// </summary>
		public DialogResult ShowMessage(System.Windows.Forms.IWin32Window oOwnerWindow, string sNameSpace, string sTag, object oExData0, object oExData1)
		{
			string sError = "";
			string sTitle = "";
			string sMsg = "";

			if (m_bLoaded == false) return DialogResult.None;

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.MsgTag.Message, sNameSpace, ref sError);

			System.Windows.Forms.MessageBoxButtons oButton;
			System.Windows.Forms.MessageBoxIcon oIcon;
			System.Windows.Forms.MessageBoxDefaultButton oDefButton;

            if (SetMessageItem(oList[0], sTag, out sTitle, out sMsg, out oButton, out oIcon, out oDefButton, out sError) == false) return DialogResult.None;
			try
			{
				sMsg = String.Format(sMsg, oExData0, oExData1);
			}
			catch
			{
			}

			return System.Windows.Forms.MessageBox.Show(oOwnerWindow, sMsg, sTitle, oButton, oIcon, oDefButton);
		}

		/// <summary>
		/// Formats the message with three arguments before showing it; if formatting fails, the box
		/// shows the raw text.
		/// </summary>
		public DialogResult ShowMessage(string sNameSpace, string sTag, object oExData0, object oExData1, object oExData2)
		{
			string sError = "";
			string sTitle = "";
			string sMsg = "";

			if (m_bLoaded == false) return DialogResult.None;

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.MsgTag.Message, sNameSpace, ref sError);

			System.Windows.Forms.MessageBoxButtons oButton;
			System.Windows.Forms.MessageBoxIcon oIcon;
			System.Windows.Forms.MessageBoxDefaultButton oDefButton;

            if (SetMessageItem(oList[0], sTag, out sTitle, out sMsg, out oButton, out oIcon, out oDefButton, out sError) == false) return DialogResult.None;
			try
			{
				sMsg = String.Format(sMsg, oExData0, oExData1, oExData2);
			}
			catch
			{
			}

			return System.Windows.Forms.MessageBox.Show(sMsg, sTitle, oButton, oIcon, oDefButton);
		}

		/// <summary>
		/// This is the owner-window form with three format arguments.
		/// </summary>
		public DialogResult ShowMessage(System.Windows.Forms.IWin32Window oOwnerWindow, string sNameSpace, string sTag, object oExData0, object oExData1, object oExData2)
		{
			string sError = "";
			string sTitle = "";
			string sMsg = "";

			if (m_bLoaded == false) return DialogResult.None;

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.MsgTag.Message, sNameSpace, ref sError);

			System.Windows.Forms.MessageBoxButtons oButton;
			System.Windows.Forms.MessageBoxIcon oIcon;
			System.Windows.Forms.MessageBoxDefaultButton oDefButton;

            if (SetMessageItem(oList[0], sTag, out sTitle, out sMsg, out oButton, out oIcon, out oDefButton, out sError) == false) return DialogResult.None;
			try
			{
				sMsg = String.Format(sMsg, oExData0, oExData1, oExData2);
			}
			catch
			{
			}

			return System.Windows.Forms.MessageBox.Show(oOwnerWindow, sMsg, sTitle, oButton, oIcon, oDefButton);
		}

		/// <summary>
		/// This is the owner-window form with an argument array.
		/// </summary>
		public DialogResult ShowMessage(System.Windows.Forms.IWin32Window oOwnerWindow, string sNameSpace, string sTag, object[] oExData)
		{
			string sError = "";
			string sTitle = "";
			string sMsg = "";

			if (m_bLoaded == false) return DialogResult.None;

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.MsgTag.Message, sNameSpace, ref sError);

			System.Windows.Forms.MessageBoxButtons oButton;
			System.Windows.Forms.MessageBoxIcon oIcon;
			System.Windows.Forms.MessageBoxDefaultButton oDefButton;

            if (SetMessageItem(oList[0], sTag, out sTitle, out sMsg, out oButton, out oIcon, out oDefButton, out sError) == false) return DialogResult.None;
			try
			{
				sMsg = String.Format(sMsg, oExData);
			}
			catch
			{
			}

			return System.Windows.Forms.MessageBox.Show(oOwnerWindow, sMsg, sTitle, oButton, oIcon, oDefButton);
		}

		/// <summary>
		/// Formats the title instead of the message, so a title such as "Error in {0}" can carry
		/// context while the message text is shown as read.
		/// </summary>
		public DialogResult ShowMessageWithTitle(string sNameSpace, string sTag, object[] oExTitleData)
		{
			string sError = "";
			string sTitle = "";
			string sMsg = "";

			if (m_bLoaded == false) return DialogResult.None;

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.MsgTag.Message, sNameSpace, ref sError);

			System.Windows.Forms.MessageBoxButtons oButton;
			System.Windows.Forms.MessageBoxIcon oIcon;
			System.Windows.Forms.MessageBoxDefaultButton oDefButton;

            if (SetMessageItem(oList[0], sTag, out sTitle, out sMsg, out oButton, out oIcon, out oDefButton, out sError) == false) return DialogResult.None;
			try
			{
				sTitle = String.Format(sTitle, oExTitleData);
			}
			catch
			{
			}

			return System.Windows.Forms.MessageBox.Show(sMsg, sTitle, oButton, oIcon, oDefButton);
		}

		public DialogResult ShowMessageWithTitle(string sNameSpace, string sTag, object[] oExTitleData, object[] oExData)
		{
			string sError = "";
			string sTitle = "";
			string sMsg = "";

			if (m_bLoaded == false) return DialogResult.None;

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.MsgTag.Message, sNameSpace, ref sError);

			System.Windows.Forms.MessageBoxButtons oButton;
			System.Windows.Forms.MessageBoxIcon oIcon;
			System.Windows.Forms.MessageBoxDefaultButton oDefButton;

            if (SetMessageItem(oList[0], sTag, out sTitle, out sMsg, out oButton, out oIcon, out oDefButton, out sError) == false) return DialogResult.None;
			try
			{
				// Both formats share one try block, so if formatting the title throws, the message
				// is also left unformatted.
				sTitle = String.Format(sTitle, oExTitleData);
				sMsg = String.Format(sMsg, oExData);
			}
			catch
			{
			}

			return System.Windows.Forms.MessageBox.Show(sMsg, sTitle, oButton, oIcon, oDefButton);
		}

		/// <summary>
		/// This is the owner-window form that formats only the title.
		/// </summary>
		public DialogResult ShowMessageWithTitle(System.Windows.Forms.IWin32Window oOwnerWindow, string sNameSpace, string sTag, object[] oExTitleData)
		{
			string sError = "";
			string sTitle = "";
			string sMsg = "";

			if (m_bLoaded == false) return DialogResult.None;

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.MsgTag.Message, sNameSpace, ref sError);

			System.Windows.Forms.MessageBoxButtons oButton;
			System.Windows.Forms.MessageBoxIcon oIcon;
			System.Windows.Forms.MessageBoxDefaultButton oDefButton;

            if (SetMessageItem(oList[0], sTag, out sTitle, out sMsg, out oButton, out oIcon, out oDefButton, out sError) == false) return DialogResult.None;
			try
			{
				sTitle = String.Format(sTitle, oExTitleData);
			}
			catch
			{
			}

			return System.Windows.Forms.MessageBox.Show(oOwnerWindow, sMsg, sTitle, oButton, oIcon, oDefButton);
		}

		public DialogResult ShowMessageWithTitle(System.Windows.Forms.IWin32Window oOwnerWindow, string sNameSpace, string sTag, object[] oExTitleData, object[] oExData)
		{
			string sError = "";
			string sTitle = "";
			string sMsg = "";

			if (m_bLoaded == false) return DialogResult.None;

			XmlNodeList oList = LibXml.GetListFromDoc(m_oDoc, Const.MsgTag.Message, sNameSpace, ref sError);

			System.Windows.Forms.MessageBoxButtons oButton;
			System.Windows.Forms.MessageBoxIcon oIcon;
			System.Windows.Forms.MessageBoxDefaultButton oDefButton;

            if (SetMessageItem(oList[0], sTag, out sTitle, out sMsg, out oButton, out oIcon, out oDefButton, out sError) == false) return DialogResult.None;
			try
			{
				// As in the matching overload without an owner, an error formatting the title
				// skips formatting of the message as well.
				sTitle = String.Format(sTitle, oExTitleData);
				sMsg = String.Format(sMsg, oExData);
			}
			catch
			{
			}

			return System.Windows.Forms.MessageBox.Show(oOwnerWindow, sMsg, sTitle, oButton, oIcon, oDefButton);
		}

		/// <summary>
		/// TSDに入っているコンポーネントの Text プロパティを切り替える
		/// ※StringリソースのNameSpaceを使ってStringリソースからTextを検索します。
		/// </summary>
		/// <param name="sNameSpace">StringリソースのNameSpace</param>
		/// <param name="oList">TSDItemのリスト</param>
		public void UpdateTextProperty(string sNameSpace, List<System.Windows.Forms.ToolStripItemCollection> oList)
		{
			// The name-to-text map is built once and reused for every collection in the list. It
			// is null when the namespace has no "property" section, and then nothing changes.
			TextPropertyList oTextPropList = GetTextPropertyList(sNameSpace);

			if (oTextPropList == null) return;
			foreach (System.Windows.Forms.ToolStripItemCollection oItems in oList)
			{
				UpdateToolStripItems(oTextPropList, oItems);
			}
		}

		/// <summary>
		/// TSDに入っているコンポーネントの Text プロパティを切り替える
		/// ※StringリソースのNameSpaceを使ってStringリソースからTextを検索します。
		/// </summary>
		/// <param name="sNameSpace">ISNamesタグ内のNameSpaceタグ</param>
		/// <param name="oItems">TSDItemのリスト</param>
		public void UpdateTextProperty(string sNameSpace, System.Windows.Forms.ToolStripItemCollection oItems)
		{
			// A null map means the namespace has no "property" section, and the items keep their
			// text.
			TextPropertyList oTextPropList = GetTextPropertyList(sNameSpace);

			if (oTextPropList == null) return;

			UpdateToolStripItems(oTextPropList, oItems);
		}

		/// <summary>
		/// Builds a map from component name to text using only the two-part keys whose suffix is
		/// exactly "Text"; the match is case-sensitive. For example, "mnuFile.Text" is stored under
		/// "mnuFile", while "mnuFile.Caption" and "mnuFile.text" are skipped. A later duplicate key
		/// overwrites an earlier one. The method returns null when the section is missing.
		/// </summary>
		private TextPropertyList GetTextPropertyList(string sNameSpace)
		{
			string sError;
			XmlNodeList oNameSpaceList;

			//　key:コンポーネント名 Value:TextList ex)<TSD名>.<MEN名>
			TextPropertyList oTextPropList = new TextPropertyList();

			GetStringList(sNameSpace, out oNameSpaceList, out sError);
			if (oNameSpaceList.Count <= 0)
			{
				return null;
			}
			XmlNode oNode = oNameSpaceList[0];
			for (int i = 0; i < oNode.ChildNodes.Count; i++)
			{
				string sName = oNode.ChildNodes[i].Name;
				string[] sList = sName.Split(Const.XMLFile.SeparatorMark);
				if ((sList.Length == 2) && (string.Compare(sList[1], Const.CtrlTag.Text) == 0))
				{
					oTextPropList[sList[0]] = oNode.ChildNodes[i].InnerText.Replace(Const.XMLFile.NewLine, Environment.NewLine);
				}
			}
			return oTextPropList;
		}



		/// <summary>
		/// Looks up "property" sections, the source for control and menu text. Both callers ignore
		/// the error text.
		/// </summary>
		private void GetStringList(string sNameSpace, out XmlNodeList oList, out string sError)
		{
			sError = "";
			oList = LibXml.GetListFromDoc(m_oDoc, Const.CtrlTag.property, sNameSpace, ref sError);
		}

		/// <summary>
		/// Leaves sResult as "" when no child has exactly the name sTag.
		/// </summary>
		private void GetMatchResource(XmlNode oNode, string sTag, out string sResult)
		{
			sResult = "";

			for (int i = 0; i < oNode.ChildNodes.Count; i++)
			{
                if (oNode.ChildNodes[i].Name == sTag)
                {
                    sResult = oNode.ChildNodes[i].InnerText;
                    // The first matching element wins, and later duplicates are ignored.
                    break;
                }
			}
		}

		/// <summary>
		/// Walks the tree depth first: descendants are updated before their parent's own text. A
		/// child without a Name is skipped, but its descendants are still visited because the
		/// recursion runs first.
		/// </summary>
		private void UpdateTextProperty(Control oControl, TextList oTextList)
		{
			string sText;

			foreach (Control oChild in oControl.Controls)
			{
				if (oChild.Controls.Count > 0) UpdateTextProperty(oChild, oTextList);

				if (oChild.Name == "") continue;

				// Any two-part key with this prefix matches, whatever its suffix, so
				// "btnOk.Caption" would also set btnOk's Text. The value is applied when a key is
				// found, even if it is empty.
				sText = GetValueFromTextList(oChild.Name, oTextList);
				if (sText != null) oChild.Text = sText;

				// Column headers are not in Controls, so ListView columns are matched separately
				// by their own Name.
				if (oChild is ListView)
				{
					ListView oList = (ListView)oChild;
					foreach (ColumnHeader oHeader in oList.Columns)
					{
						sText = GetValueFromTextList(oHeader.Name, oTextList);
						if (sText != null) oHeader.Text = sText;
					}
				}
			}
		}

		/// <summary>
		/// Scans the whole list in order and returns the value of the first two-part key whose
		/// prefix equals sName. It returns null when none does, which is how the callers tell "no
		/// entry" apart from an empty text.
		/// </summary>
		private string GetValueFromTextList(string sName, TextList oTextList)
		{
			foreach (KeyValuePair<string, string> oPair in oTextList)
			{
				string sKey = oPair.Key;
				string[] sList = sKey.Split(Const.XMLFile.SeparatorMark);
				if (sList.Length != 2) continue;

				if (sName == sList[0])
				{
					return oPair.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// Scans the children of a message section. The element named sTag supplies the message
		/// text and optional title, button, icon and defaultbutton attributes, and a "title"
		/// element supplies a fallback title. Attribute values are parsed by enum member name, so
		/// button="YesNo" gives MessageBoxButtons.YesNo. A null section or an unparsable value
		/// returns false with the exception message in sError.
		/// </summary>
		private bool SetMessageItem(XmlNode oNode, string sTag, out string sTitle, out string sMsg, out MessageBoxButtons oButton, out MessageBoxIcon oIcon, out MessageBoxDefaultButton oDefButton, out string sError)
		{
			sTitle = "";
			sMsg = "";
			sError = "";
			oButton = MessageBoxButtons.OK;
			oIcon = MessageBoxIcon.None;
			oDefButton = MessageBoxDefaultButton.Button1;

			string sButton = "";
			string sIcon = "";
			string sDefButton = "";
			string sTempTitle = "";
			string sTempMsg = "";

			try
			{
                for (int i = 0; i < oNode.ChildNodes.Count; i++)
                {
                    XmlNode oChildNode = oNode.ChildNodes[i];

                    if (oChildNode.Name == sTag)
                    {
                        if (oChildNode.Attributes[Const.MsgTag.AttrTitle] != null)
                        {
                            sTitle = oChildNode.Attributes[Const.MsgTag.AttrTitle].Value;
                        }
                        if (oChildNode.Attributes[Const.MsgTag.AttrButton] != null)
                        {
                            sButton = oChildNode.Attributes[Const.MsgTag.AttrButton].Value;
                            oButton = (MessageBoxButtons)(Enum.Parse(typeof(MessageBoxButtons), sButton));
                        }
                        if (oChildNode.Attributes[Const.MsgTag.AttrIcon] != null)
                        {
                            sIcon = oChildNode.Attributes[Const.MsgTag.AttrIcon].Value;
                            oIcon = (MessageBoxIcon)(Enum.Parse(typeof(MessageBoxIcon), sIcon));
                        }
                        if (oChildNode.Attributes[Const.MsgTag.AttrDefButton] != null)
                        {
                            sDefButton = oChildNode.Attributes[Const.MsgTag.AttrDefButton].Value;
                            oDefButton = (MessageBoxDefaultButton)(Enum.Parse(typeof(MessageBoxDefaultButton), sDefButton));
                        }
                        sTempMsg = oChildNode.InnerText;
                        sMsg = sTempMsg.Replace(Const.XMLFile.NewLine, Environment.NewLine);
                        
                        // The scan stops early only once the message and some title are both
                        // known; otherwise it keeps looking for a "title" element further down.
                        if (sTitle != "" || sTempTitle != "")
                        {
                            break;
                        }
                    }
                    if (oChildNode.Name == Const.MsgTag.DefTitle)
                    {
                        sTempTitle = oChildNode.InnerText;
                        
                        // A "title" element that comes after the message ends the scan once a
                        // non-empty message has been read.
                        if (sMsg != "") break;
                    }
                }

				// An element's own title attribute wins over the section title. For example,
				// <title>App</title> with <E1 title="Warn"> gives "Warn", and without the
				// attribute it gives "App".
				if (sTitle == "") sTitle = sTempTitle;
				// Missing attributes fall back to an OK button, no icon and the first button as
				// default.
				if (sButton == "") oButton = MessageBoxButtons.OK;
				if (sIcon == "") oIcon = MessageBoxIcon.None;
				if (sDefButton == "") oDefButton = MessageBoxDefaultButton.Button1;
			}
			catch (Exception e)
			{
				sError = e.Message;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Sets the text of each named item found in the map, then descends into the drop-down
		/// items of menus and split buttons. Unnamed parents are still descended into.
		/// </summary>
		private void UpdateToolStripItems(TextPropertyList oTextList, ToolStripItemCollection oItems)
		{
			//　ツールストリップ以下のボタンを変更する
			int iComponentCount = oTextList.Count;
			// With no "Text" entries at all, the tree is not walked.
			if (iComponentCount <= 0)
			{
				return;
			}

			foreach (ToolStripItem oItem in oItems)
			{
				if (oItem.Name != "")
				{
					// GetText returns "" for unknown names, and an empty text keeps the item's label.
					string sText = oTextList.GetText(oItem.Name);
					if (sText != "") oItem.Text = sText;
				}

				if (oItem is ToolStripDropDownItem)
				{
					ToolStripDropDownItem oDropDownItem = (ToolStripDropDownItem)oItem;
					UpdateToolStripItems(oTextList, oDropDownItem.DropDownItems);
				}
			}
		}
	}

	#region Private Class

	/// <summary>
	/// key:コンポーネント名 　Value:このコンポーネント以下のメニュー名の文字列
	/// </summary>
	class TextPropertyList : Dictionary<string, string>
	{
        public TextPropertyList()
        {
        }

		/// <summary>
		/// Returns "" for a name that is missing. A null name, for which ContainsKey throws
		/// ArgumentNullException, also gives "".
		/// </summary>
		public string GetText(string sName)
		{
			try
			{
				if (ContainsKey(sName)) return this[sName];
			}
			catch
			{
			}

			return "";
		}
	}
    #endregion Private Class
}
