/*
 * Checks MultiLingual against lang.xml in the test output folder: relabelling controls, columns,
 * bar items and menu items by name within a namespace, reading and formatting strings, message
 * boxes whose texts come from the file, and a dialog layout chosen by language. Load is the common
 * start and fails the test unless the file loads with no error. The message box tests rely on
 * BoxAnswer to close the modal box.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace Welbetor.FAM3.Tests
{
	/// <summary>
	/// Jobs 12 to 15: screen texts, strings, message boxes and dialog layouts from a language file.
	/// </summary>
	public class MultiLingualTests
	{
		private static string LangFile
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang.xml"); }
		}

		private static MultiLingual Load()
		{
			MultiLingual oLang = new MultiLingual();
			string sError;
			Assert.True(oLang.LoadStringResourceFile(LangFile, out sError));
			Assert.Equal("", sError);
			return oLang;
		}

		#region Screen texts

		[Fact]
		public void ScreenTextsRelabelNestedControlsColumnsAndBarItems()
		{
			MultiLingual oLang = Load();
			using (Form oForm = new Form())
			using (BarManager oManager = new BarManager())
			{
				Panel oPanel = new Panel();
				Button oButton = new Button();
				oButton.Name = "btnOK";
				oPanel.Controls.Add(oButton);
				ListView oListView = new ListView();
				oListView.Name = "lvList";
				ColumnHeader oColumn = oListView.Columns.Add("colName", "Column");
				oListView.Columns.Add("colOther", "Other");
				oForm.Controls.Add(oPanel);
				oForm.Controls.Add(oListView);
				BarItem oItem = new BarItem();
				oItem.Name = "barSave";
				oManager.Items.Add(oItem);
				oManager.Items.Add(new BarItem());

				// Names are found through nested containers (btnOK sits inside a panel), ListView
				// columns are found by key and bar items by Name. colOther and the unnamed bar
				// item keep their texts, and line breaks in the description come back as
				// Environment.NewLine.
				Assert.True(oLang.ChangeStringResource("MainForm", oForm, oManager));

				Assert.Equal("Station", oForm.Text);
				Assert.Equal("OK", oButton.Text);
				Assert.Equal("Name", oColumn.Text);
				Assert.Equal("Other", oListView.Columns[1].Text);
				Assert.Equal("Save", oItem.Caption);
				Assert.Equal("Save the project", oItem.SuperTip.Items[0]);
				Assert.Equal("Saves all" + Environment.NewLine + "files", oItem.Description);
			}
		}

		[Fact]
		public void EmptyFormTextKeepsTheFormsTextAndUnknownNamespacesChangeNothing()
		{
			MultiLingual oLang = Load();
			using (Form oForm = new Form())
			{
				Button oButton = new Button();
				oButton.Name = "btnOK";
				oButton.Text = "Button";
				oForm.Controls.Add(oButton);
				oForm.Text = "Form";

				// A namespace the file lacks still returns true but changes nothing. Blank empties
				// the button's text yet keeps the form's text.
				Assert.True(oLang.ChangeStringResource("Nothing", oForm));
				Assert.Equal("Form", oForm.Text);
				Assert.Equal("Button", oButton.Text);

				Assert.True(oLang.ChangeStringResource("Blank", oForm));
				Assert.Equal("Form", oForm.Text);
				Assert.Equal("", oButton.Text);
			}
		}

		[Fact]
		public void ToolStripItemsAreRelabelledWithTheirDropDowns()
		{
			MultiLingual oLang = Load();
			using (MenuStrip oMenu = new MenuStrip())
			{
				ToolStripMenuItem oFile = new ToolStripMenuItem("Menu");
				oFile.Name = "mnuFile";
				ToolStripMenuItem oOpen = new ToolStripMenuItem("Item");
				oOpen.Name = "mnuOpen";
				oFile.DropDownItems.Add(oOpen);
				oMenu.Items.Add(oFile);

				// The single-collection call with a namespace that changes nothing leaves the menu
				// alone; the list overload relabels the top items and their drop-down items.
				oLang.UpdateTextProperty("Nothing", oMenu.Items);
				Assert.Equal("Menu", oFile.Text);

				List<ToolStripItemCollection> oLists = new List<ToolStripItemCollection>();
				oLists.Add(oMenu.Items);
				oLang.UpdateTextProperty("MainForm", oLists);
				Assert.Equal("File", oFile.Text);
				Assert.Equal("Open", oOpen.Text);
			}
		}

		[Fact]
		public void AFailedLoadReportsAndTheEarlierFileNoLongerCounts()
		{
			MultiLingual oLang = Load();
			string sBroken = Path.GetTempFileName();
			try
			{
				// The XML is cut off, so loading fails with a message, as it does for a missing
				// file; afterwards the earlier good load no longer answers any lookup.
				File.WriteAllText(sBroken, "<root><string namespace=\"Common\"><Hello>Hi</Hello>");
				string sError;
				Assert.False(oLang.LoadStringResourceFile(sBroken, out sError));
				Assert.NotEqual("", sError);
				Assert.False(oLang.LoadStringResourceFile(LangFile + ".missing", out sError));
				Assert.NotEqual("", sError);
			}
			finally
			{
				File.Delete(sBroken);
			}
			Assert.Equal("", oLang.GetString("Common", "Hello"));
			using (Form oForm = new Form())
			{
				oForm.Text = "Form";
				oLang.ChangeStringResource("MainForm", oForm);
				Assert.Equal("Form", oForm.Text);
			}
		}

		#endregion

		#region Strings

		[Fact]
		public void StringsComeWithLineBreaksAndArguments()
		{
			MultiLingual oLang = Load();
			// Arguments fill the placeholders, and extra arguments are ignored.
			Welbetor.FAM3.Library.LibXml.TextList oTexts = oLang.GetString("Common");
			Assert.Equal(4, oTexts.Count);
			Assert.Equal("Hello {0}" + Environment.NewLine + "bye", oTexts.GetValue("Hello"));
			Assert.Equal("Hello {0}" + Environment.NewLine + "bye", oLang.GetString("Common", "Hello"));
			Assert.Equal("Hello Bob" + Environment.NewLine + "bye", oLang.GetString("Common", "Hello", "Bob"));
			Assert.Equal("a and b", oLang.GetString("Common", "Pair", "a", "b"));
			Assert.Equal("a and b", oLang.GetString("Common", "Pair", new object[] { "a", "b" }));
			Assert.Equal("a and b", oLang.GetString("Common", "Pair", "a", "b", "c"));
		}

		[Fact]
		public void BadFormatsMissingTagsAndNamespacesGiveTheTextOrNothing()
		{
			MultiLingual oLang = Load();
			// When formatting fails, from a bad placeholder or too few arguments, the raw text
			// comes back; a missing tag or namespace gives an empty string.
			Assert.Equal("{x} stays", oLang.GetString("Common", "Bad", "a"));
			Assert.Equal("{0} and {1}", oLang.GetString("Common", "Pair", "a"));
			Assert.Equal("", oLang.GetString("Common", "Missing"));
			Assert.Equal("", oLang.GetString("Nothing", "Hello", "a"));
			Assert.Empty(oLang.GetString("Nothing"));
		}

		[Fact]
		public void NothingLoadedGivesEmptyResults()
		{
			MultiLingual oLang = new MultiLingual();
			Assert.Equal("", oLang.GetString("Common", "Hello"));
			Assert.Empty(oLang.GetString("Common"));
			Assert.Empty(oLang.GetStrings("Common", "Item"));
			Assert.Equal(DialogResult.None, oLang.ShowMessage("Common", "Confirm"));
		}

		[Fact]
		public void GetStringsReadsEveryNodeOfTheNamespace()
		{
			MultiLingual oLang = Load();
			// Each Item node of the namespace comes back in order.
			Assert.Equal(new string[] { "one", "two" }, oLang.GetStrings("Common", "Item").ToArray());
			Assert.Empty(oLang.GetStrings("Nothing", "Item"));
		}

		#endregion

		#region Message boxes

		/// <summary>
		/// Clicks the default button of the message box that the call shows, and keeps the box's
		/// title and the default button's text.
		/// </summary>
		private class BoxAnswer
		{
			/// <summary>
			/// A Windows Forms timer ticks only while a message loop runs, which the modal box
			/// supplies; it is started before the call that shows the box.
			/// </summary>
			private System.Windows.Forms.Timer m_oTimer = new System.Windows.Forms.Timer();
			private string m_sTitle;
			private string m_sButton;

			public BoxAnswer()
			{
				m_oTimer.Interval = 100;
				m_oTimer.Tick += new EventHandler(Timer_Tick);
				m_oTimer.Start();
			}

			public string Title
			{
				get { return m_sTitle; }
			}

			public string Button
			{
				get { return m_sButton; }
			}

			private void Timer_Tick(object sender, EventArgs e)
			{
				// While no form is open there is nothing to answer, so the timer keeps polling
				// every 100 ms.
				if (Application.OpenForms.Count == 0) return;
				m_oTimer.Stop();
				// The newest open form is taken as the box and its active control as the default
				// button; the title and button text are kept before the click closes the box.
				Form oBox = Application.OpenForms[Application.OpenForms.Count - 1];
				m_sTitle = oBox.Text;
				Button oButton = (Button)oBox.ActiveControl;
				m_sButton = oButton.Text;
				oButton.PerformClick();
				m_oTimer.Dispose();
			}
		}

		[Fact]
		public void MessageBoxTakesButtonsAndTitleFromTheFile()
		{
			MultiLingual oLang = Load();
			BoxAnswer oAnswer = new BoxAnswer();
			// The expected title is Tool, and the default button is No, so clicking it returns No.
			Assert.Equal(DialogResult.No, oLang.ShowMessage("Common", "Confirm", "the file"));
			Assert.Equal("Tool", oAnswer.Title);
			Assert.Equal("No", oAnswer.Button);
		}

		[Fact]
		public void MessageTitleAttributeIsFormattedWithTheTitleData()
		{
			MultiLingual oLang = Load();
			BoxAnswer oAnswer = new BoxAnswer();
			// The title attribute is a format string filled from the title data, giving About
			// Tool.
			Assert.Equal(DialogResult.OK, oLang.ShowMessageWithTitle("Common", "About", new object[] { "Tool" }));
			Assert.Equal("About Tool", oAnswer.Title);
		}

		#endregion

		[Fact]
		public void DialogLayoutFollowsTheLanguage()
		{
			// The current UI culture is put back in the finally block so that no other test runs
			// under whatever culture the layout calls leave set.
			CultureInfo oCulture = Thread.CurrentThread.CurrentUICulture;
			try
			{
				using (LayoutForm oForm = new LayoutForm())
				{
					MultiLingual oLang = new MultiLingual();
					oLang.ChangeDialogLayout(oForm, typeof(LayoutForm), "ja");
					Assert.Equal("レイアウト", oForm.Text);
					Assert.Equal("名前", oForm.NameLabel.Text);
					oLang.ChangeDialogLayout(oForm, typeof(LayoutForm), "en");
					Assert.Equal("Layout", oForm.Text);
					Assert.Equal("Name", oForm.NameLabel.Text);
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = oCulture;
			}
		}
	}
}
