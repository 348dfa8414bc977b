/*
 * Runs frmMainForm as the program's main window and message loop.
 */
using System;
using System.Windows.Forms;

namespace GallaRex
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new frmMainForm());
		}
	}
}
