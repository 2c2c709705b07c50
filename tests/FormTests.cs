/*
 * Exercises the form-side helpers: WorkForm's title mark and its layout stored in the registry,
 * the DockView singleton and its tie to a DevExpress dock panel, ToolBarBase's link to a
 * BarManager, and EditCommand's availability flags. Tests that touch shared state clean up after
 * themselves: the registry key is deleted in a finally block, and each DockView.Instance is
 * disposed so the next test gets a fresh one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Microsoft.Win32;
using Xunit;

namespace Welbetor.FAM3.Tests
{
	/// <summary>
	/// Jobs 16 to 19: work form, docked view, toolbar base, edit commands.
	/// </summary>
	public class FormTests
	{
		#region WorkForm

		[Fact]
		public void EditMarkFollowsTitleAndEditing()
		{
			// Text is the title plus an asterisk while Editing is true, and it is rebuilt whenever
			// either of them changes.
			using (WorkForm oForm = new WorkForm())
			{
				oForm.Title = "Station";
				Assert.Equal("Station", oForm.Text);
				oForm.Editing = true;
				Assert.Equal("Station*", oForm.Text);
				oForm.Title = "Line";
				Assert.Equal("Line*", oForm.Text);
				oForm.Editing = false;
				Assert.Equal("Line", oForm.Text);
			}
		}

		[Fact]
		public void LayoutIsSavedAndRestoredThroughTheRegistry()
		{
			// A fresh GUID under the current user's hive keeps test runs apart. The finally block
			// deletes the whole tree, and false there means no error if SaveLayout never created
			// it.
			string sKey = @"Software\WelbetorTest\" + Guid.NewGuid().ToString("N");
			try
			{
				using (WorkForm oForm = new WorkForm())
				{
					oForm.LayoutRegistry = sKey;
					oForm.StartPosition = FormStartPosition.Manual;
					oForm.Bounds = new Rectangle(30, 40, 320, 240);
					oForm.SaveLayout();
				}
				// A second form must restore the saved bounds with a normal window state; it then
				// saves a maximized state, which a third form must restore.
				using (WorkForm oForm = new WorkForm())
				{
					oForm.LayoutRegistry = sKey;
					oForm.RestoreLayout();
					Assert.Equal(new Rectangle(30, 40, 320, 240), oForm.Bounds);
					Assert.Equal(FormWindowState.Normal, oForm.WindowState);

					oForm.WindowState = FormWindowState.Maximized;
					oForm.SaveLayout();
				}
				using (WorkForm oForm = new WorkForm())
				{
					oForm.LayoutRegistry = sKey;
					oForm.RestoreLayout();
					Assert.Equal(FormWindowState.Maximized, oForm.WindowState);
				}
			}
			finally
			{
				Registry.CurrentUser.DeleteSubKeyTree(sKey, false);
			}
		}

		[Fact]
		public void EmptyLayoutRegistrySavesAndRestoresNothing()
		{
			// With no LayoutRegistry set, SaveLayout stores nothing and RestoreLayout leaves the
			// current bounds alone.
			using (WorkForm oForm = new WorkForm())
			{
				oForm.StartPosition = FormStartPosition.Manual;
				oForm.Bounds = new Rectangle(30, 40, 320, 240);
				oForm.SaveLayout();
				oForm.Bounds = new Rectangle(50, 60, 200, 150);
				oForm.RestoreLayout();
				Assert.Equal(new Rectangle(50, 60, 200, 150), oForm.Bounds);
			}
		}

		#endregion

		#region DockView

		[Fact]
		public void DockViewIsOneInstanceUntilDisposed()
		{
			// Instance hands out one shared object until it is disposed. Disposal also clears
			// IsInstance and ViewVisible, and the next Instance call builds a new view.
			DockView oView = DockView.Instance;
			Assert.Same(oView, DockView.Instance);
			Assert.True(DockView.IsInstance);
			oView.Dispose();
			Assert.False(DockView.IsInstance);
			Assert.False(DockView.ViewVisible);
			DockView oNewView = DockView.Instance;
			Assert.NotSame(oView, oNewView);
			oNewView.Dispose();
		}

		[Fact]
		public void ViewVisibleShowsAndHidesThePanel()
		{
			DockView oView = DockView.Instance;
			try
			{
				// Without a panel the view reports Hidden. ViewVisible follows the panel's
				// visibility, AutoHide counts as not visible, and removing the panel goes back to
				// Hidden.
				Assert.Equal(DockVisibility.Hidden, oView.DockVisible);
				oView.DockPanel = new DockPanel();
				DockView.ViewVisible = false;
				Assert.Equal(DockVisibility.Hidden, oView.DockPanel.Visibility);
				Assert.False(DockView.ViewVisible);
				DockView.ViewVisible = true;
				Assert.True(DockView.ViewVisible);
				oView.DockVisible = DockVisibility.AutoHide;
				Assert.False(DockView.ViewVisible);
				oView.DockPanel = null;
				Assert.Equal(DockVisibility.Hidden, oView.DockVisible);
			}
			finally
			{
				oView.Dispose();
			}
		}

		[Fact]
		public void DockActiveFollowsTheParentPanelsActiveChild()
		{
			using (DockView oView = new DockView())
			using (DockPanel oParent = new DockPanel())
			{
				// A panel with no parent counts as active; once it is inside a parent, DockActive
				// follows the parent's ActiveChildIndex. The handler is expected to have run twice
				// by the end.
				int iChanged = 0;
				oView.DockActiveChanged += delegate { iChanged++; };
				Assert.False(oView.DockActive);
				oView.DockPanel = new DockPanel();
				Assert.True(oView.DockActive);

				oParent.Controls.Add(new DockPanel());
				oParent.Controls.Add(oView.DockPanel);
				oParent.ActiveChildIndex = 0;
				Assert.False(oView.DockActive);
				oParent.ActiveChildIndex = 1;
				Assert.True(oView.DockActive);
				Assert.Equal(2, iChanged);
			}
		}

		[Fact]
		public void PanelFontGoesBackToTheViewsFont()
		{
			using (DockView oView = new DockView())
			using (Font oFont = new Font(FontFamily.GenericSerif, 20))
			{
				// Whatever font the panel is given, it ends up with the view's font, both before
				// and after the view's own font changes.
				oView.DockPanel = new DockPanel();
				oView.DockPanel.Font = oFont;
				Assert.Same(oView.Font, oView.DockPanel.Font);
				oView.Font = oFont;
				oView.DockPanel.Font = SystemFonts.DefaultFont;
				Assert.Same(oFont, oView.DockPanel.Font);
			}
		}

		#endregion

		[Fact]
		public void ToolBarBaseReachesTheBarManager()
		{
			using (ToolBarBase oToolBar = new ToolBarBase())
			using (BarManager oManager = new BarManager())
			using (ImageList oImages = new ImageList())
			{
				// Bars, items and images are null until a BarManager is set, and after that they
				// are the manager's own objects.
				Assert.Null(oToolBar.Bars);
				Assert.Null(oToolBar.BarItems);
				Assert.Null(oToolBar.ImageList);
				oManager.Images = oImages;
				oToolBar.BarManager = oManager;
				Assert.Same(oManager.Bars, oToolBar.Bars);
				Assert.Same(oManager.Items, oToolBar.BarItems);
				Assert.Same(oImages, oToolBar.ImageList);
			}
		}

		[Fact]
		public void EditCommandsAreAvailableWithAHandler()
		{
			// Each Can flag is true only while its click handler is set, and setting that handler
			// back to null clears it.
			EditCommand oCommand = new EditCommand();
			Assert.False(oCommand.CanUndo || oCommand.CanRedo || oCommand.CanCut || oCommand.CanCopy || oCommand.CanPaste || oCommand.CanDelete);
			oCommand.UndoClick = delegate { };
			oCommand.RedoClick = delegate { };
			oCommand.CutClick = delegate { };
			oCommand.CopyClick = delegate { };
			oCommand.PasteClick = delegate { };
			oCommand.DeleteClick = delegate { };
			Assert.True(oCommand.CanUndo && oCommand.CanRedo && oCommand.CanCut && oCommand.CanCopy && oCommand.CanPaste && oCommand.CanDelete);
			oCommand.CopyClick = null;
			Assert.False(oCommand.CanCopy);
		}
	}
}
