using System.Windows.Forms;

namespace Welbetor.FAM3.Tests
{
	/// <summary>
	/// A dialog whose layout comes from its .resx resources: neutral (English) and Japanese.
	/// </summary>
	public class LayoutForm : Form
	{
		private Label m_oName = new Label();

		public LayoutForm()
		{
			m_oName.Name = "lblName";
			Controls.Add(m_oName);
		}

		public Label NameLabel
		{
			get { return m_oName; }
		}
	}
}
