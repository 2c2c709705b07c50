using System.Windows.Forms;
using Welbetor.FAM3.Library;
using Welbetor.FAM3.Tag.Fam3;

namespace Welbetor.FAM3
{
	/// <summary>
	/// 装置登録情報通知イベント
	/// </summary>
	/// <param name="oDevice"></param>
	public delegate void DeviceNaviRegistHandler(RegistFam3DeviceItem oDevice);
}
