/*
 * Holds the names and marker characters that the localization code reads from its XML
 * string-resource file. They cover the section element names, the message attributes and the
 * property suffixes of keys such as "btnOk.Text". SeparatorMark splits those keys into a component
 * name and a property.
 */
using System;

namespace Welbetor.FAM3
{
	class Const
	{
		#region XMLFile

		public class XMLFile
		{
			public const string Extension = ".xml";
			public const string Root = "root";
			public const string Control = "control";
			/// <summary>
			/// This is a verbatim literal, so it holds the two characters backslash and n as typed
			/// in the XML text. The readers replace it with Environment.NewLine.
			/// </summary>
			public const string NewLine = @"\n";

			/// <summary>
			/// This is the number of parts a valid dotted key splits into; "btnOk.Text" gives 2.
			/// </summary>
			public const int ElementSpiltCount = 2;
			public const char SeparatorMark = '.';
		}

		#endregion

		#region Control Tag

		public class CtrlTag
		{
			public const string property = "property";

            public const string ThisText = "this.Text";

			public const string Text = "Text";
			public const string Caption = "Caption";
			public const string Hint = "Hint";
			public const string Description = "Description";
		}

		#endregion

		#region String Tag

		public class StrTag
		{
			public const string String = "string";
		}

		#endregion

		#region Message Tag
		
		public class MsgTag
		{
			public const string Message = "message";
			public const string DefTitle = "title";

			public const string AttrTitle = "title";
			public const string AttrButton = "button";
			public const string AttrIcon = "icon";
			public const string AttrDefButton = "defaultbutton";
		}

		#endregion

		#region Layout

		public class Layout
		{
			/// <summary>
			/// ChangeDialogLayout uses this resource prefix to apply resources to the container
			/// control itself.
			/// </summary>
			public const string This = "$this";
		}

		#endregion
	}
}
