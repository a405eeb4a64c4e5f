/*
 * Starts the Windows Forms message loop with a new FLaJola form as its main window.
 */
using System;
using System.Windows.Forms;

namespace sideClasses.Example
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new FLaJola());
		}
	}
}
