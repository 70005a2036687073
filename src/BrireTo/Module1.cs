using System;
using System.IO;

namespace BrireTo
{
	public static class Module1
	{
		/// <summary>Appends the line, with the time, to BrireTo.log beside the program.</summary>
		public static void MLog(string text)
		{
			File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BrireTo.log"), DateTime.Now.ToString("s") + " " + text + Environment.NewLine);
		}
	}
}
