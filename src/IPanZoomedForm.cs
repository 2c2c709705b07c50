using System.Drawing;
using System.Windows.Forms;

namespace Welbetor.FAM3
{
	/// <summary>
	/// eMaint需要予測モデル Grapyインタフェース
	/// </summary>
	public interface IPanZoomedForm
	{
		/// <summary>
		/// タイトル取得
		/// </summary>
		string Title
		{
			get;
		}
		/// <summary>
		/// Pan/Zoom 構成表示エリア取得
		/// </summary>
		RectangleF ViewArea
		{
			// The full content extent that the pan/zoom window outlines.
			get;
		}
		/// <summary>
		/// Pan/Zoom 表示エリア取得・設定
		/// </summary>
		RectangleF ActiveArea
		{
			get;
			// The visible part; the controller may set it to pan or zoom.
			set;
		}
		/// <summary>
		/// Pan/Zoom 中心位置設定(コントローラからの設定用)
		/// </summary>
		PointF CenterPoint
		{
			// Write-only; the controller recentres the view without reading back.
			set;
		}
		/// <summary>
		/// Panzoom窓描画
		/// </summary>
		void DrawPanZoomWindow(Graphics oGraphics);
	}
}
