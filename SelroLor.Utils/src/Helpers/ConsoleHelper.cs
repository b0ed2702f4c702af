/*
 * Writes one line to the console in red, dark yellow or white. Each method saves the current
 * foreground color first and restores it afterwards, so later output keeps its color.
 */
using System;

namespace SelroLor.Utils.Helpers
{
	public static class ConsoleHelper
	{
		/// <summary>
		/// Write using Console.WriteLine in red text
		/// </summary>
		/// <param name="msg"></param>
		public static void WriteConsoleError(string msg)
		{
			var bak = Console.ForegroundColor;
			Console.ForegroundColor = ConsoleColor.Red;
			Console.WriteLine(msg);
			Console.ForegroundColor = bak;
		}

		public static void WriteConsoleWarning(string msg)
		{
			var bak = Console.ForegroundColor;
			Console.ForegroundColor = ConsoleColor.DarkYellow;
			Console.WriteLine(msg);
			Console.ForegroundColor = bak;
		}

		public static void WriteConsoleInfo(string msg)
		{
			var bak = Console.ForegroundColor;
			Console.ForegroundColor = ConsoleColor.White;
			Console.WriteLine(msg);
			Console.ForegroundColor = bak;
		}
	}
}
