/*
 * Wraps a DevExpress dock panel in a user control that carries a title, an icon and a view-menu
 * caption. Setting DockPanel hooks the panel's ParentChanged and FontChanged events. ParentChanged
 * then hooks ActiveChildChanged on the panel's current parent container, and that event is passed
 * on as DockActiveChanged. The control's font is cached and pushed back onto the panel whenever
 * the panel's font changes. A static instance is created on demand and replaced once disposed, and
 * ViewVisible shows or hides its panel through that instance.
 */
using System;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;

using DevExpress.XtraBars.Docking;

namespace Welbetor.FAM3
{
  /// <summary>
  /// ドック ビュー
  /// </summary>
  public class DockView : UserControl
  {
    #region プロパティ

    /// <summary>タイトル</summary>
    public string Title
    {
      get { return m_sTitle; }
      set { m_sTitle = value; }
    }
    /// <summary>タイトルに表示するアイコン</summary>
    public Icon Icon
    {
      get { return m_oIcon; }
      set { m_oIcon = value; }
    }

    /// <summary>表示メニューに表示するアクセスキー付きメニュー</summary>
    /// <remarks>文言内にアクセスキーをセットする場合は、(&amp;v)のようにする。</remarks>
    public string ViewMenuAccessKey
    {
      get { return m_sViewMenuAccessKey; }
      set { m_sViewMenuAccessKey = value; }
    }
    /// <summary>ドックパネル</summary>
    public DockPanel DockPanel
    {
      get { return m_oPanel; }
      set
      {
        // Handlers move only when the panel changes: a previous panel loses them, and null gets
        // none.
        if (m_oPanel != value)
        {
          // Detaching from the outgoing panel stops its later font or parent changes from reaching
          // this view.
          if (m_oPanel != null)
          {
            m_oPanel.ParentChanged -= new EventHandler(Panel_ParentChanged);
            m_oPanel.FontChanged -= new EventHandler(Panel_FontChanged);
          }
          m_oPanel = value;
          if (m_oPanel == null) return;
          m_oPanel.ParentChanged += new EventHandler(Panel_ParentChanged);
          m_oPanel.FontChanged += new EventHandler(Panel_FontChanged);
        }
      }
    }
    /// <summary>ドックパネルき可否</summary>
    public DockVisibility DockVisible
    {
      // With no panel attached, the view reports Hidden, and writes to DockVisible are dropped
      // until a panel is set.
      get { return (m_oPanel == null) ? DockVisibility.Hidden : m_oPanel.Visibility; }
      set { if (m_oPanel != null) m_oPanel.Visibility = value; }
    }
    /// <summary>ドックパネルが有効</summary>
    public bool DockActive
    {
      get
      {
        if (m_oPanel == null) return false;
        // A panel with no parent container counts as active. Inside a container, it is active only
        // when its Index matches the container's ActiveChildIndex: Index 2 with ActiveChildIndex 2
        // gives true, and with 0 gives false.
        if (m_oPanel.ParentPanel == null) return true;
        return (m_oPanel.Index == m_oPanel.ParentPanel.ActiveChildIndex);
      }
    }

    /// <summary>タイトル</summary>
    private string m_sTitle = "";
    /// <summary>タイトルに表示するアイコン</summary>
    private Icon m_oIcon;

    /// <summary>表示メニューに表示するアクセスキー付きメニュー</summary>
    private string m_sViewMenuAccessKey = "";
    /// <summary>ドックパネル</summary>
    private DockPanel m_oPanel;
    /// <summary>アクティブ変更を監視している親パネル</summary>
    private DockPanel m_oParentPanel;
    /// <summary>フォント</summary>
    private Font m_oFont;

    /// <summary>ユーザコントロールのインスタンス</summary>
    private static DockView m_oInstance;

    #endregion
    #region 初期化

    /// <summary>
    /// インスタンスを初期化する。
    /// </summary>
    public DockView()
    {
      // The font is cached here so that Panel_FontChanged has a value to push back onto the panel;
      // DockView_FontChanged keeps the cache current.
      m_oFont = Font;
      FontChanged += new EventHandler(DockView_FontChanged);
    }

    #endregion
    #region プロパティ（静的）
    /// <summary>
    /// インスタンス存在判定
    /// </summary>
    public static bool IsInstance
    {
      get
      {
        if (m_oInstance == null || m_oInstance.IsDisposed) return false;
        return true;
      }
    }
    /// <summary>
    /// インスタンス取得
    /// </summary>
    public static DockView Instance
    {
      get
      {
        // A missing or disposed instance is replaced by a new one, so callers never receive a
        // disposed view; IsInstance checks for one without creating it.
        if (IsInstance == false)
        {
          m_oInstance = new DockView();
        }
        return m_oInstance;
      }
    }

    /// <summary>表示有無</summary>
    public static bool ViewVisible
    {
      get
      {
        return (IsInstance && Instance.DockVisible == DockVisibility.Visible);
      }
      set
      {
        // Unlike Instance, this setter checks IsInstance first, so it never creates a view; it
        // does nothing while no view exists or no panel is attached.
        if (IsInstance)
        {
          DockPanel panel = Instance.DockPanel;
          if (panel != null)
          {
            if (value)
            {
              panel.Show();
              panel.Focus();
            }
            else
            {
              panel.Hide();
            }
          }
        }
      }
    }

    #endregion
    #region イベント処理

    /// <summary>
    /// DockView FontChanged処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DockView_FontChanged(object sender, EventArgs e)
    {
      m_oFont = Font;
    }

    /// <summary>
    /// Panel ParentChanged処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void Panel_ParentChanged(object sender, EventArgs e)
    {
      DockPanel parent = m_oPanel.ParentPanel;
      // The previous parent's handler is removed, so each change fires the event once.
      if (m_oParentPanel != null) m_oParentPanel.ActiveChildChanged -= new DockPanelEventHandler(ParentPanel_ActiveChildChanged);
      m_oParentPanel = parent;
      if (parent != null)
      {
        // Subscribing to the new container lets tab switches inside it raise DockActiveChanged.
        parent.ActiveChildChanged += new DockPanelEventHandler(ParentPanel_ActiveChildChanged);
      }
    }

    /// <summary>
    /// ParentPanel ActiveChildChanged処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void ParentPanel_ActiveChildChanged(object sender, DockPanelEventArgs e)
    {
      // DockActiveChanged is null while nobody subscribes, so it is raised only when at least one
      // handler is attached.
      if (DockActiveChanged != null)
      {
        DockActiveChanged(this, new EventArgs());
      }
    }

    /// <summary>
    /// Panel FontChanged処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void Panel_FontChanged(object sender, EventArgs e)
    {
      // Whenever the panel's font changes away from the cached view font, it is set back, so the
      // panel keeps following this control's font.
      if (m_oFont != m_oPanel.Font)
      {
        m_oPanel.Font = m_oFont;
      }
    }

    /// <summary>ＤＯＣＫパネルのアクティブ変更通知</summary>
    public event EventHandler DockActiveChanged;

    #endregion
  }
}
