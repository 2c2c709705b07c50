namespace Welbetor.FAM3.Framework
{
	/// <summary>
	/// Framework object of the host program, handed in through IInitializeParam.Framework.
	/// </summary>
	public interface IFramework
	{
	}
}
