using System;
using System.IO;
using System.Collections;

namespace Lanvotia
{

	/// <summary>
	/// The control file and the log file that Lanvotia keeps in each watched folder.
	/// Plain text, a record a line, fields joined by "/":
	/// file name/checkedout/user/computer/date
	/// </summary>
	class FileHelper
	{
		private const string ControlFileName = "Lanvotia.control";
		private const string LogFileName = "Lanvotia.log";

		public static ArrayList ReadControlFile(string folder)
		{
			ArrayList arrFileState = new ArrayList();
			string controlFile = Path.Combine(folder, ControlFileName);
			if (File.Exists(controlFile))
			{
				foreach (string line in File.ReadAllLines(controlFile))
				{
					if (line != "")
					{
						// At most 5 fields, so the slashes of the date stay in the last one
						arrFileState.Add(line.Split(new char[] {'/'}, 5));
					}
				}
			}
			return arrFileState;
		}

		public static void WriteControlFile(string folder, ArrayList arrFileState)
		{
			ArrayList lines = new ArrayList();
			foreach (string[] item in arrFileState)
			{
				lines.Add(String.Join("/", item));
			}
			File.WriteAllLines(Path.Combine(folder, ControlFileName), (string[])lines.ToArray(typeof(string)));
		}

		public static void WriteLogFile(string folder, string line)
		{
			File.AppendAllText(Path.Combine(folder, LogFileName), line + Environment.NewLine);
		}
	}
}
