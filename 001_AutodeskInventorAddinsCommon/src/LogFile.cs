/*
 * Appends timestamped lines to a per-session file in Autodesk/<display name>/logs under the local
 * application data folder. InitializeLog must run first, and until then Log drops messages. Each
 * message is written on a thread-pool task that takes a shared lock and opens the file in append
 * mode.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Autodesk.InventorAddins.Common
{
	public class LogFile
	{
		private static bool _bDontUseLogFile = true;

		private static string _sLogFileName;
		private static string _sAddinDisplayName;

		public static void InitializeLog(FwAddinServer server)
		{
			_sAddinDisplayName = server.DisplayName;
			string dir = System.IO.Path.Combine(
						System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Autodesk"),
						_sAddinDisplayName, "logs");

			if (!System.IO.Directory.Exists(dir))
			{
				try
				{
					System.IO.Directory.CreateDirectory(dir);
				}
				catch (Exception ex)
				{
					// A failure here only warns; the file name is still set and logging is still
					// enabled below.
					MessageBox.Show(@"error creating directory for log file" + "\n" + ex.Message, _sAddinDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			// Format name as Log_(yyyy-mm-dd_hh-mm-ss.log
			_sLogFileName = System.IO.Path.Combine(dir, @"Log_" + System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".log");

			_bDontUseLogFile = false;
		}


		private static object logFileMutex = new object();

		/// <summary>
		/// For debug purposes only, log info to disk, prefixed with timestamp
		/// </summary>
		/// <param name="message"></param>
		public static void Log(string message)
		{	if( _bDontUseLogFile)
			{	return;
			}

			// Write the log file on a background thread.
			Task.Factory.StartNew(() =>
			{
				// Tasks may run in any order, so lines can appear out of call order; the lock only
				// keeps writes from overlapping.
				LogMessage(message);
			});
		}

		private static void LogMessage(string message)
		{
			try
			{
				lock (logFileMutex)
				{
					// The file is opened and closed for each message, so no handle is kept between
					// writes.
					using (System.IO.StreamWriter file = new System.IO.StreamWriter(_sLogFileName, true))
					{
						file.WriteLine(System.DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss") + " " + message);
					}
				}
			}

			catch (Exception ex)
			{
				MessageBox.Show(@"error opening log file" + "\n" + ex.Message + "\n" + " while writing message " + message, _sAddinDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
