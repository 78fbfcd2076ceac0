using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;
using System.Threading;

// The web download worker: the update server's files (stubs/update-server/ holds a stand-in copy,
// each file's format at its top) into the database.
internal partial class Module1
{
	/// <summary>
	/// The update server's base URL, ending in '/': app.config's UpdateServerURL (tests set it).
	/// </summary>
	internal static string updateServerURL = ConfigurationManager.AppSettings["UpdateServerURL"];

	internal static byte[] downloadFile(string name)
	{
		using (WebClient client = new WebClient())
		{
			return client.DownloadData(updateServerURL + name);
		}
	}

	/// <summary>
	/// A text file of the server as the space-separated fields of its lines, without blank lines and
	/// '#' comments.
	/// </summary>
	internal static List<string[]> downloadLines(string name)
	{
		List<string[]> lines = new List<string[]>();
		foreach (string line in Encoding.UTF8.GetString(downloadFile(name)).Split('\n'))
		{
			if (line.Trim().Length > 0 && !line.StartsWith("#"))
			{
				lines.Add(line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
		}
		return lines;
	}

	internal static unsafe void WebDownloadThreadBody()
	{
		sqlite3* db = null;
		try
		{
			db = ElderixDB.getDatabase(false);
			setState(DownloadState.mutex, ref DownloadState.state, webDownloadThreadState_t.GATHERING_CONNECTION_TYPES);
			foreach (string[] f in downloadLines("connections.txt"))
			{
				ElderixDB.addConnectionType(db, Convert.ToInt32(f[0], 16), Convert.ToInt32(f[1], 16), f[2]);
			}

			setState(DownloadState.mutex, ref DownloadState.state, webDownloadThreadState_t.GATHERING_MANIFEST);
			List<string[]> manifest = downloadLines("manifest.txt");
			List<string[]> firmware = new List<string[]>();
			bool newerApp = false;
			foreach (string[] f in manifest)
			{
				if (f[0] == "firmware")
				{
					firmware.Add(f);
				}
				newerApp |= f[0] == "app" && new Version(f[1]) > new Version(getVersionString());
			}
			Monitor.Enter(DownloadState.mutex);
			DownloadState.totalFiles = firmware.Count;
			// The main menu asks once per run of the program.
			if (newerApp && DownloadState.appUpdateNotify == appUpdateNotify_t.DEFAULT)
			{
				DownloadState.appUpdateNotify = appUpdateNotify_t.ELDERIX_UPDATER_APP_UPDATE_CHECK;
			}
			DownloadState.state = webDownloadThreadState_t.GATHERING_ADDITIONAL_DATA;
			Monitor.Exit(DownloadState.mutex);

			I18n.loadToDB(Encoding.UTF8.GetString(downloadFile("localizations.txt")));
			// The generic, AXOG (Trigger 527) and Add-Cam vehicle data.
			downloadGenericData(db);
			downloadTrigger527Data(db);
			downloadAddCamData(db);
			Monitor.Enter(DownloadState.mutex);
			I18n.loadAll();
			applySavedLanguage();
			DownloadState.refreshLocalizations = true;
			DownloadState.currentFile = 0;
			DownloadState.state = webDownloadThreadState_t.DOWNLOADING_FIRMWARE;
			Monitor.Exit(DownloadState.mutex);

			foreach (string[] f in manifest)
			{
				if (f[0] == "alternate")
				{
					ElderixDB.addAlternate(db, f[1], f[2], string.Join(" ", f, 3, f.Length - 3));
				}
				else if (f[0] == "additional")
				{
					ElderixDB.addAdditional(db, f[1], f[2], int.Parse(f[3]));
				}
			}
			foreach (string[] f in firmware)
			{
				Monitor.Enter(DownloadState.mutex);
				DownloadState.currentFile++;
				Monitor.Exit(DownloadState.mutex);
				byte[] image = downloadFile(f[3]);
				// An image whose MD5 is not the manifest's is rolled back: the board keeps what it had.
				ElderixDBResults.ExecuteSQLStatement(db, "BEGIN", null);
				int rc;
				ElderixDBResults.ExecuteSQLStatement(db, "REPLACE INTO Firmware (BoardID, CurrentVersion, Data) VALUES (?1, ?2, ?3)", &rc, f[1], f[2], image);
				bool good = rc == 0 && ElderixDB.verifyFirmwareMD5(db, f[1], f[4]);
				ElderixDBResults.ExecuteSQLStatement(db, good ? "COMMIT" : "ROLLBACK", null);
				if (!good)
				{
					Logging.Log((int)loggingLevel_t.ERROR, "Rejected the firmware of " + f[1] + " (" + f[3] + ")");
					setState(DownloadState.mutex, ref DownloadState.state, webDownloadThreadState_t.FAILED_DOWNLOADING);
				}
			}
			Monitor.Enter(DownloadState.mutex);
			DownloadState.errorPending = DownloadState.state == webDownloadThreadState_t.FAILED_DOWNLOADING;
			DownloadState.state = DownloadState.errorPending ? webDownloadThreadState_t.FAILED : webDownloadThreadState_t.DONE;
			Monitor.Exit(DownloadState.mutex);
			Logging.Log((int)loggingLevel_t.INFO, "Download finished");
		}
		// Thread.Abort (the main menu closing) may reach here wrapped, e.g. in a WebException: it ends quietly.
		catch (Exception ex) when ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) == 0)
		{
			Logging.Log((int)loggingLevel_t.ERROR, "Download failed: " + ex.Message);
			Monitor.Enter(DownloadState.mutex);
			DownloadState.errorPending = true;
			DownloadState.state = webDownloadThreadState_t.FAILED;
			Monitor.Exit(DownloadState.mutex);
		}
		finally
		{
			if (db != null)
			{
				sqlite3_close(db);
			}
		}
	}
}
