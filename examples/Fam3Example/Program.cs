/*
 * Checks the arguments and exits with 1 when the language file is missing, then loads that file
 * into a MultiLingual object. It builds a WorkForm holding one button and one tool strip menu
 * item, runs both language calls under the name "Example", and prints the resulting texts. Next it
 * builds a CPU address map with global D, M and E sizes and one local block "MAIN". Each later
 * argument is parsed as a device string and checked against that map, and the program prints the
 * result and the drag-and-drop text of a registration item.
 */
using System;
using System.Windows.Forms;

using Welbetor.FAM3;
using Welbetor.FAM3.Tag.Fam3;

namespace Fam3Example
{
	/// <summary>
	/// Fam3Example.exe LANGUAGE-FILE DEVICE...: relabels a work form from the language file, then
	/// reads each device string against a small CPU address map.
	/// </summary>
	class Program
	{
		static int Main(string[] sArgs)
		{
			// The language file is required, while device strings are optional, so a single
			// argument prints only the form texts.
			if (sArgs.Length < 1)
			{
				Console.WriteLine("Fam3Example.exe LANGUAGE-FILE DEVICE...");
				return 1;
			}

			// Screen texts
			MultiLingual oLang = new MultiLingual();
			string sError;
			// A failed load only prints sError and goes on, so the form is still built and its
			// texts are still printed.
			if (!oLang.LoadStringResourceFile(sArgs[0], out sError))
			{
				Console.WriteLine("Language file not loaded: " + sError);
			}
			using (WorkForm oForm = new WorkForm())
			{
				Button oButton = new Button();
				oButton.Name = "btnOK";
				oForm.Controls.Add(oButton);
				ToolStrip oToolStrip = new ToolStrip();
				ToolStripMenuItem oMenu = new ToolStripMenuItem();
				oMenu.Name = "mnuFile";
				oToolStrip.Items.Add(oMenu);
				oForm.Controls.Add(oToolStrip);

				oLang.ChangeStringResource("Example", oForm);
				// The menu item sits in the tool strip's Items collection, not in any Controls
				// collection, so it is passed in its own call.
				oLang.UpdateTextProperty("Example", oToolStrip.Items);
				// Title is copied after the language calls, so it takes the form text as those
				// calls left it.
				oForm.Title = oForm.Text;
				oForm.Editing = true;
				Console.WriteLine("Form: " + oForm.Text + ", button: " + oButton.Text + ", menu: " + oMenu.Text);
			}

			// Devices
			Fam3CpuAddressMap oMap = new Fam3CpuAddressMap();
			// These entries are the only ones that IsValidDevice checks against: global D 1024, M
			// 512, one E entry, and local block MAIN with B 16.
			oMap.Global.D = 1024;
			oMap.Global.M = 512;
			oMap.Global.E.Add(1, 2048);
			Fam3CpuLocalAddressMap oLocal = new Fam3CpuLocalAddressMap();
			oLocal.BlockType = EnumBlockType.Block;
			oLocal.BlockName = "MAIN";
			oLocal.B = 16;
			oMap.Locals.Add(oLocal);

			// Starts at 1 because sArgs[0] is the language file.
			for (int i = 1; i < sArgs.Length; i++)
			{
				EnumCpuDeviceType eType;
				uint nAddress;
				if (!Library.GetDevice(sArgs[i], out eType, out nAddress))
				{
					Console.WriteLine(sArgs[i] + ": not a device string");
					continue;
				}
				// Local device types are checked as Block signals in block "MAIN", and all others
				// as Common signals.
				EnumSigType eSigType = Library.IsLocalDevice(eType) ? EnumSigType.Block : EnumSigType.Common;
				RegistFam3DeviceItem oItem = new RegistFam3DeviceItem();
				oItem.StationName = "ST1";
				oItem.DeviceType = eType;
				oItem.Address = nAddress;
				oItem.SigType = eSigType;
				oItem.BlockMacroName = oLocal.BlockName;
				Console.WriteLine(sArgs[i] + ": " + eType + " " + nAddress
					+ ", valid: " + Library.IsValidDevice(eSigType, oLocal.BlockName, eType, nAddress, oMap)
					+ ", drag and drop: " + oItem.DragDropText);
			}
			return 0;
		}
	}
}
