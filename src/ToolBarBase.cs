/*
 * A user control that stores a DevExpress BarManager and exposes its bars, items and images, each
 * of which reads as null while no manager is set; the constructor applies the control's resources
 * through InitializeComponent.
 */
using System.Windows.Forms;

using DevExpress.XtraBars;

namespace Welbetor.FAM3
{
  /// <summary>
  /// ツールバー ベース
  /// </summary>
  public class ToolBarBase : UserControl
  {
    #region プロパティ

    /// <summary>BarManager</summary>
    public BarManager BarManager
    {
      get { return m_oManager; }
      set { m_oManager = value; }
    }
    /// <summary>Bars</summary>
    public Bars Bars
    {
      get { return (BarManager == null) ? null : BarManager.Bars; }
    }
    /// <summary>BarItems</summary>
    public BarItems BarItems
    {
      get { return (BarManager == null) ? null : BarManager.Items; }
    }
    /// <summary>ImageList</summary>
    public ImageList ImageList
    {
      // The images object is cast to ImageList, so a null yields null, and any other type makes
      // the cast throw.
      get { return (BarManager == null) ? null : (ImageList)BarManager.Images; }
    }

    /// <summary>BarManager</summary>
    private BarManager m_oManager;

    #endregion

    #region 初期化

    /// <summary>
    /// インスタンスを初期化する。
    /// </summary>
    public ToolBarBase()
    {
      InitializeComponent();
    }

    /// <summary>
    /// コンポーネント初期化
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolBarBase));
      this.SuspendLayout();
      // 
      // ToolBarBase
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Font = null;
      this.Name = "ToolBarBase";
      this.ResumeLayout(false);
    }

    #endregion
  }
}
