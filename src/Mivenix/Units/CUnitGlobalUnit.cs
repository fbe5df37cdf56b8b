/*
 * Keeps two timeouts and a show-instructions flag in static fields and persists them in the
 * Settings section of MivenixUtilities.ini. The static constructor runs before first use of any
 * member and fills in defaults before reading the ini. Save writes the current values back.
 */
using System.IO;
using Mivenix.Support;

namespace Mivenix.GlobalUnit
{
	public class TGlobal
	{
		private const int CnConnectionTimeout = 15;
		private const int CnCommandTimeout = 0;

		private static int FnConnectionTimeout;
		private static int FnCommandTimeout;
		private static bool FbShowInstructions;

		/// <summary>
		/// Defaults are 15 and 0, with the flag set to true; these values stay in effect when the
		/// ini is missing.
		/// </summary>
		private static void Clear()
		{
			nConnectionTimeout = CnConnectionTimeout;
			nCommandTimeout = CnCommandTimeout;
			bShowInstructions = true;
		}

		/// <summary>
		/// Missing keys fall back to the same defaults, so a partial ini changes only the keys it
		/// contains.
		/// </summary>
		private static void Load()
		{
			if(File.Exists(UnitGlobalUnit.CsMivenixUtilities))
			{
				TMemIniFile IniFile = new(UnitGlobalUnit.CsMivenixUtilities);
				try
				{
					nConnectionTimeout = IniFile.ReadInteger("Settings", "ConnectionTimeout", CnConnectionTimeout);
					nCommandTimeout = IniFile.ReadInteger("Settings", "CommandTimeout", CnCommandTimeout);
					bShowInstructions = IniFile.ReadBool("Settings", "ShowInstructions", true);
				}
				finally { if(IniFile != null) { IniFile.Dispose(); IniFile = null; } }
			}
		}

		static TGlobal()
		{
			TGlobal.Clear();
			Load();
		}

		/// <summary>
		/// Uses the same keys that Load reads, so saved values are restored the next time the class
		/// loads.
		/// </summary>
		public static void Save()
		{
			TMemIniFile IniFile = new TMemIniFile(UnitGlobalUnit.CsMivenixUtilities);
			try
			{
				IniFile.WriteInteger("Settings", "ConnectionTimeout", TGlobal.nConnectionTimeout);
				IniFile.WriteInteger("Settings", "CommandTimeout", TGlobal.nCommandTimeout);
				IniFile.WriteBool("Settings", "ShowInstructions", TGlobal.bShowInstructions);
				IniFile.UpdateFile();
			}
			finally { if(IniFile != null) { IniFile.Dispose(); IniFile = null; } }
		}

		/// <summary>
		/// Setters change only memory, and nothing is written to the file until Save runs.
		/// </summary>
		public static int nConnectionTimeout { get => TGlobal.FnConnectionTimeout; set => FnConnectionTimeout = value; }
		public static int nCommandTimeout { get => TGlobal.FnCommandTimeout; set => FnCommandTimeout = value; }
		public static bool bShowInstructions { get => TGlobal.FbShowInstructions; set => FbShowInstructions = value; }
	}

	public static class UnitGlobalUnit
	{
		internal const string CsMivenixUtilities = "MivenixUtilities.ini";
	}
}
