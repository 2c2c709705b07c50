namespace Welbetor.FAM3.Tag.Fam3
{
	/// <summary>
	/// I/Oリレーアイテム応用タグインフォクラス仕様規定(FAM3.dllのＦ３I/Oリレーの実装をサポートする)。
	/// </summary>
	public interface IIoRelayItem : IItem
	{
		/// <summary>
		/// シグナルコメント。
		/// </summary>
		string Comment
		{
			// Comment attached to a single I/O relay address.
			get;
		}
	}
}
