using System;
using System.Collections.Generic;
using System.Threading;

// The Add-Cam 384 worker AddCam384ConfigThreadBody, started by CWAddCam384ConfigThreadGo for
// AddCam384ConfigForm, and the Add-Cam data: the download worker's step and the loading of
// ConfigData384. The config commands (listed in USBDevice.cs) are the AXOG worker's, sent by its
// configCommand; the config's layout is in the comment of
// AddCam384ConfigForm.buttonWriteConfig_Click.
internal partial class Module1
{
	/// <summary>
	/// The oldest firmware each entry of the loaded data needs, by "SECTION,ID" (the sections of
	/// ConfigData384.LoadDataOld); an entry without one is missing.
	/// </summary>
	internal static Dictionary<string, string> addCamMinVersions = new Dictionary<string, string>();
	/// <summary>
	/// The loaded data's own version, null for the built-in data.
	/// </summary>
	internal static string addCamDataVersion;

	/// <summary>
	/// The Add-Cam worker: configWorker on AddCamConfigState, for a board whose ID starts with ADDCAM.
	/// </summary>
	internal static void AddCam384ConfigThreadBody()
	{
		configWorker("Add-Cam", "ADDCAM", AddCamConfigState.mutex, ref AddCamConfigState.state, ref AddCamConfigState.mode, AddCamConfigState.config, ref AddCamConfigState.configSize, ref AddCamConfigState.lastVersionString);
	}

	/// <summary>
	/// The download worker's Add-Cam step: addcam-CHANNEL.txt replaces the AddCam384Data table (its
	/// lines in their order) and the Settings row AddCam384DataVersion.
	/// </summary>
	internal unsafe static void downloadAddCamData(sqlite3* db)
	{
		List<string[]> lines = downloadLines("addcam-" + DownloadState.addCamChannel + ".txt");
		ElderixDBResults.ExecuteSQLStatement(db, "BEGIN", null);
		ElderixDBResults.ExecuteSQLStatement(db, "DELETE FROM AddCam384Data", null);
		foreach (string[] f in lines)
		{
			if (f[0] == "version")
			{
				ElderixDBResults.ExecuteSQLStatement(db, "REPLACE INTO Settings (Key, Value) VALUES ('AddCam384DataVersion', ?1)", null, f[1]);
			}
			else
			{
				ElderixDBResults.ExecuteSQLStatement(db, "INSERT INTO AddCam384Data (Section, MinVersion, Line) VALUES (?1, NULLIF(?2, '-'), ?3)", null, f[0], f[1], string.Join(" ", f, 2, f.Length - 2));
			}
		}
		ElderixDBResults.ExecuteSQLStatement(db, "COMMIT", null);
	}

	/// <summary>
	/// Fills ConfigData384, addCamMinVersions and addCamDataVersion from the AddCam384Data table
	/// through ConfigData384's line parsers, or (GlobalState.useLocalAddCamData) from LoadDataOld.
	/// </summary>
	internal unsafe static void loadAddCamData()
	{
		addCamMinVersions.Clear();
		addCamDataVersion = null;
		if (GlobalState.useLocalAddCamData)
		{
			ConfigData384.LoadDataOld();
			return;
		}
		ElderixDBResults rows = ElderixDBResults.ExecuteSQLStatement("SELECT Section, MinVersion, Line FROM AddCam384Data ORDER BY rowid", null, false);
		addCamDataVersion = ElderixDBResults.ExecuteSQLStatement("SELECT Value FROM Settings WHERE Key = 'AddCam384DataVersion'", null, false).getResult(0, 0) as string;
		List<string> data = new List<string>();
		for (int r = 0; r < rows.getRows(); r++)
		{
			long section = (long)rows.getResult(r, 0);
			string line = (string)rows.getResult(r, 2);
			if (r == 0 || section != (long)rows.getResult(r - 1, 0))
			{
				data.Add("[" + section);
			}
			data.Add(line);
			if (rows.getResult(r, 1) is string min)
			{
				addCamMinVersions[section + "," + line.Split(',')[0]] = min;
			}
		}
		ConfigData384.LoadData(string.Join(";", data));
	}
}
