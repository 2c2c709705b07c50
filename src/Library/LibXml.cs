using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Welbetor.FAM3.Library
{
	#region LibXml
	/// <summary>
	/// Reads the elements of a language document: the root holds elements such as
	/// &lt;string namespace="Common"&gt;, whose child elements map a name to a text.
	/// </summary>
	public class LibXml
	{
		#region Const
		private class Const
		{
			public const string AttrNameSpace = "namespace";
		}
		#endregion

		#region TextList
		/// <summary>
		/// Name to text; the first text stored under a name wins.
		/// </summary>
		public class TextList : LanguageList<string>
		{
			/// <summary>
			/// Returns the text of the name, or "" when there is none.
			/// </summary>
			/// <param name="sName">name.</param>
			/// <returns>text.</returns>
			public string GetValue(string sName)
			{
				return GetItem(sName, "");
			}
		}
		#endregion

		#region Get
		/// <summary>
		/// Every &lt;sTag&gt; element under the root whose namespace attribute is sNameSpace, in
		/// document order; an empty list when there is none or nothing is loaded.
		/// </summary>
		/// <param name="oDoc">document.</param>
		/// <param name="sTag">element name.</param>
		/// <param name="sNameSpace">namespace attribute.</param>
		/// <param name="sError">message of a failure.</param>
		/// <returns>elements.</returns>
		public static XmlNodeList GetListFromDoc(XmlDocument oDoc, string sTag, string sNameSpace, ref string sError)
		{
			NodeList oList = new NodeList();
			try
			{
				if (oDoc.DocumentElement == null)
				{
					return oList;
				}
				foreach (XmlNode oNode in oDoc.DocumentElement.ChildNodes)
				{
					XmlElement oElement = oNode as XmlElement;
					if (oElement != null && oElement.Name == sTag && oElement.GetAttribute(Const.AttrNameSpace) == sNameSpace)
					{
						oList.Nodes.Add(oElement);
					}
				}
			}
			catch (Exception e)
			{
				sError = e.Message;
			}
			return oList;
		}
		/// <summary>
		/// The child elements of the first &lt;sTag&gt; element of the namespace, name to text.
		/// </summary>
		/// <param name="oDoc">document.</param>
		/// <param name="sTag">element name.</param>
		/// <param name="sNameSpace">namespace attribute.</param>
		/// <param name="sError">message of a failure.</param>
		/// <returns>texts.</returns>
		public static TextList GetTextListFromDoc(XmlDocument oDoc, string sTag, string sNameSpace, ref string sError)
		{
			TextList oTextList = new TextList();
			XmlNodeList oList = GetListFromDoc(oDoc, sTag, sNameSpace, ref sError);
			if (oList.Count == 0)
			{
				return oTextList;
			}
			foreach (XmlNode oNode in oList[0].ChildNodes)
			{
				if (oNode is XmlElement)
				{
					oTextList.AddEx(oNode.Name, oNode.InnerText);
				}
			}
			return oTextList;
		}
		#endregion

		#region NodeList
		/// <summary>
		/// Node list of the found elements; an index past the end gives null, as XmlNodeList does.
		/// </summary>
		private class NodeList : XmlNodeList
		{
			private List<XmlNode> m_oNodes = new List<XmlNode>();

			public List<XmlNode> Nodes
			{
				get { return m_oNodes; }
			}

			public override int Count
			{
				get { return m_oNodes.Count; }
			}

			public override XmlNode Item(int iIndex)
			{
				if (iIndex < 0 || iIndex >= m_oNodes.Count)
				{
					return null;
				}
				return m_oNodes[iIndex];
			}

			public override IEnumerator GetEnumerator()
			{
				return m_oNodes.GetEnumerator();
			}
		}
		#endregion
	}
	#endregion
}
