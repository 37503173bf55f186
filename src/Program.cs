/*
 * Program entry point: turns on visual styles, makes controls draw text with TextRenderer by
 * default, then runs the main replace window on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace ReplaceSource
{
	static class Program
	{
		//----------------------------------------------------------------------
		// アプリケーションのメイン エントリ ポイント
		//----------------------------------------------------------------------
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new ReplaceWordForm());
		}
	}
}
