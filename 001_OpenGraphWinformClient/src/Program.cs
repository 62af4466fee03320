/*
 * Starts the WinForms client by running Form1 as its main window.
 */
using System;
using System.Windows.Forms;

namespace OpenGraphWinformClient
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}
	}
}
