/*
 * Supplies small helpers for a Windows Forms program: a printf-style formatter and SQL quoting, a
 * string list, an in-memory INI file, and thin wrappers over ADO.NET. TADOConnection holds one
 * DbConnection that Open creates and Close disposes. TADOCommand and TADODataSet each get their
 * commands from it through CreateCommand, so Open must run first. TADODataSet keeps only the first
 * row of its result, which FieldByName hands out as TField values. TMemIniFile reads its file once
 * in the constructor, keeps every change in memory and writes back only on UpdateFile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Mivenix.Support
{
	public class TForm : Form
	{
	}

	public enum HelpType { None, Keyword, Context }

	public static class ApplicationHelper
	{
		public static void Run(Form p_Form) => Application.Run(p_Form);
	}

	public static class ExceptionHelper
	{
		private static Func<string> FGetApplicationID;

		/// <summary>
		/// Must run before any UI-thread exception, since the handler calls the stored delegate;
		/// calling it twice subscribes the handler twice, so each exception then shows two message
		/// boxes.
		/// </summary>
		public static void RegisterApplication(Func<string> p_GetApplicationID)
		{
			FGetApplicationID = p_GetApplicationID;
			Application.ThreadException += ApplicationThreadException;
		}

		private static void ApplicationThreadException(object Sender, ThreadExceptionEventArgs args)
		{
			MessageBox.Show(SysUtils.Format("%s\r\n\r\nApplication ID: %s", new object[] {args.Exception.Message, FGetApplicationID()}, null));
		}
	}

	public static class DestructorUtils
	{
		public static void Notify(object p_Object) => Trace.WriteLine(SysUtils.Format("%s was finalized without Dispose", new object[] {p_Object.GetType().FullName}, null));
	}

	public static class WindowsUtils
	{
		/// <summary>
		/// True only for a Windows shutdown or a Task Manager close; a user close or an owner form
		/// closing returns false.
		/// </summary>
		public static bool IsHardExit(CloseReason p_CloseReason) => p_CloseReason == CloseReason.WindowsShutDown || p_CloseReason == CloseReason.TaskManagerClosing;
	}

	public static class SysUtils
	{
		/// <summary>
		/// Replaces %s, %d and %% in order, taking arguments from p_Args left to right; e.g. "%s
		/// has %d%%" with {"disk", 5} gives "disk has 5%". A placeholder without a matching
		/// argument throws IndexOutOfRangeException, and extra arguments are ignored.
		/// </summary>
		public static string Format(string p_sFormat, object[] p_Args, IFormatProvider p_FormatProvider)
		{
			int nArg = 0;
			// nArg is captured by the lambda, so each %s or %d match advances it while %% does
			// not; %d goes through Convert.ToInt64, so the string "7" prints 7 and the double 2.5
			// rounds to 2.
			return Regex.Replace(p_sFormat, "%[sd%]", Match => Match.Value switch
			{
				"%%" => "%",
				"%d" => Convert.ToInt64(p_Args[nArg++]).ToString(p_FormatProvider),
				_ => Convert.ToString(p_Args[nArg++], p_FormatProvider)
			});
		}

		/// <summary>
		/// Doubles each apostrophe and wraps the result in apostrophes, so the text it's becomes
		/// 'it''s'.
		/// </summary>
		public static string QuotedStr(string p_sText) => "'" + p_sText.Replace("'", "''") + "'";
	}

	public class DArray<T> : List<T>
	{
		public static implicit operator DArray<T>(T[] p_Items)
		{
			var Result = new DArray<T>();
			Result.AddRange(p_Items);
			return Result;
		}
	}

	public class TStringList : List<string>
	{
		public string Text
		{
			// Appends CRLF after every line, including the last: {"a","b"} gives "a\r\nb\r\n", and
			// an empty list gives an empty string.
			get => string.Concat(this.Select(sLine => sLine + "\r\n"));
			set
			{
				// ReadLine splits on CR, LF or CRLF, and a trailing break adds no empty entry, so
				// text from the getter reads back to the same list when no line holds an embedded
				// break.
				Clear();
				var Reader = new StringReader(value);
				try
				{
					for (string sLine = Reader.ReadLine(); sLine != null; sLine = Reader.ReadLine())
						Add(sLine);
				}
				finally { Reader.Dispose(); }
			}
		}
	}

	public class TMemIniFile : IDisposable
	{
		private readonly string FsFileName;
		private readonly Dictionary<string, Dictionary<string, string>> FSections = new(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// A missing file leaves the object empty instead of failing, and the name is kept so
		/// UpdateFile can create the file later.
		/// </summary>
		public TMemIniFile(string p_sFileName)
		{
			FsFileName = p_sFileName;
			if (!File.Exists(p_sFileName))
				return;
			Dictionary<string, string> Section = null;
			foreach (string sLine in File.ReadAllLines(p_sFileName).Select(sLine => sLine.Trim()))
			{
				int nEquals = sLine.IndexOf('=');
				// Lines are trimmed first. Key lines before any header, lines without '=' and
				// lines starting with '=' are dropped. A repeated section merges into the first
				// one, and a repeated key keeps its last value.
				if (sLine.StartsWith("[") && sLine.EndsWith("]"))
					Section = GetSection(sLine.Substring(1, sLine.Length - 2));
				else if (Section != null && nEquals > 0)
					Section[sLine.Substring(0, nEquals).Trim()] = sLine.Substring(nEquals + 1).Trim();
			}
		}

		private Dictionary<string, string> GetSection(string p_sSection)
		{
			if (!FSections.TryGetValue(p_sSection, out Dictionary<string, string> Section))
				FSections[p_sSection] = Section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			return Section;
		}

		public string ReadString(string p_sSection, string p_sKey, string p_sDefault)
		{
			// Section and key lookups ignore case, so [Main] and [MAIN] are the same section.
			return FSections.TryGetValue(p_sSection, out Dictionary<string, string> Section) && Section.TryGetValue(p_sKey, out string sValue) ? sValue : p_sDefault;
		}

		public int ReadInteger(string p_sSection, string p_sKey, int p_nDefault)
		{
			// Reads with an empty default, so an absent key fails TryParse and falls back to
			// p_nDefault, as does a value like "abc".
			return int.TryParse(ReadString(p_sSection, p_sKey, ""), out int nValue) ? nValue : p_nDefault;
		}

		/// <summary>
		/// Any integer other than 0 reads as true, e.g. "2"; a missing or non-numeric value yields
		/// p_bDefault.
		/// </summary>
		public bool ReadBool(string p_sSection, string p_sKey, bool p_bDefault) => ReadInteger(p_sSection, p_sKey, p_bDefault ? 1 : 0) != 0;

		public void ReadSections(TStringList p_Sections)
		{
			p_Sections.Clear();
			p_Sections.AddRange(FSections.Keys);
		}

		public void WriteInteger(string p_sSection, string p_sKey, int p_nValue) => GetSection(p_sSection)[p_sKey] = p_nValue.ToString();

		public void WriteBool(string p_sSection, string p_sKey, bool p_bValue) => WriteInteger(p_sSection, p_sKey, p_bValue ? 1 : 0);

		/// <summary>
		/// Rewrites the whole file from memory: one header per section, then its key=value lines
		/// and a blank line. Values that were read and never changed are written back as read.
		/// </summary>
		public void UpdateFile()
		{
			var Lines = new TStringList();
			foreach (KeyValuePair<string, Dictionary<string, string>> Section in FSections)
			{
				Lines.Add("[" + Section.Key + "]");
				Lines.AddRange(Section.Value.Select(Pair => Pair.Key + "=" + Pair.Value));
				Lines.Add("");
			}
			File.WriteAllText(FsFileName, Lines.Text);
		}

		/// <summary>
		/// Discards unsaved changes; only UpdateFile writes to disk.
		/// </summary>
		public void Dispose() => FSections.Clear();
	}

	public class TADOConnection : Component
	{
		private DbConnection FConnection;

		public string ConnectionString { get; set; }
		public int ConnectionTimeout { get; set; } = 15;
		public int CommandTimeout { get; set; } = 30;
		public bool KeepConnection { get; set; }
		public bool LoginPrompt { get; set; }
		public string Provider { get; set; }
		public bool Connected => FConnection != null && FConnection.State == ConnectionState.Open;
		public string DefaultDatabase => FConnection.Database;

		public void Open()
		{
			var Builder = new DbConnectionStringBuilder {ConnectionString = ConnectionString};
			string sProvider = Provider;
			// The Provider key is removed from the string because SqlClient rejects it; a Provider
			// property that is set wins over this value.
			if (Builder.TryGetValue("Provider", out object oProvider))
			{
				sProvider ??= Convert.ToString(oProvider);
				Builder.Remove("Provider");
			}
			Builder["Connect Timeout"] = ConnectionTimeout;
			// GetFactoryClasses is keyed by invariant name. A provider name that is not a
			// registered invariant name goes back into the string and is opened through
			// OleDbConnection. A registered name uses its factory, and no name at all defaults to
			// System.Data.SqlClient.
			if (sProvider != null && DbProviderFactories.GetFactoryClasses().Rows.Find(sProvider) == null)
			{
				Builder["Provider"] = sProvider;
				FConnection = new OleDbConnection();
			}
			else
				FConnection = DbProviderFactories.GetFactory(sProvider ?? "System.Data.SqlClient").CreateConnection();
			FConnection.ConnectionString = Builder.ConnectionString;
			FConnection.Open();
		}

		/// <summary>
		/// Calling it again, or before Open, only leaves FConnection null; Connected then reads
		/// false.
		/// </summary>
		public void Close()
		{
			if (FConnection != null)
				FConnection.Dispose();
			FConnection = null;
		}

		/// <summary>
		/// Needs Open to have run, since FConnection is null until then; each command takes the
		/// current CommandTimeout.
		/// </summary>
		internal DbCommand CreateCommand(string p_sCommandText)
		{
			DbCommand Command = FConnection.CreateCommand();
			Command.CommandText = p_sCommandText;
			Command.CommandTimeout = CommandTimeout;
			return Command;
		}
	}

	public class TADOCommand : Component
	{
		public TADOConnection Connection { get; set; }
		public bool ParamCheck { get; set; }
		public CommandType CommandType { get; set; } = CommandType.Text;
		public string CommandText { get; set; }

		public void Execute()
		{
			DbCommand Command = Connection.CreateCommand(CommandText);
			try
			{
				Command.CommandType = CommandType;
				Command.ExecuteNonQuery();
			}
			finally { Command.Dispose(); }
		}
	}

	public class TField
	{
		private readonly object FValue;

		public TField(object p_Value) => FValue = p_Value;

		/// <summary>
		/// DBNull, and the null stored when the query returned no row, both read as 0.
		/// </summary>
		public int AsInteger => FValue is DBNull ? 0 : Convert.ToInt32(FValue);
		/// <summary>
		/// Convert.ToString turns DBNull and null into an empty string.
		/// </summary>
		public string AsString => Convert.ToString(FValue);
	}

	public class TADODataSet : Component
	{
		private readonly Dictionary<string, object> FFields = new(StringComparer.OrdinalIgnoreCase);

		public bool Active { get; set; }
		public int Bookmark { get; set; }
		public TADOConnection Connection { get; set; }
		public string Filter { get; set; }
		public object Recordset { get; set; }
		public string Sort { get; set; }
		public bool StoreDefs { get; set; }
		public string CommandText { get; set; }

		/// <summary>
		/// Keeps only the first row, copying each column value under its name. With no rows every
		/// column maps to null, so reads give 0 or an empty string.
		/// </summary>
		public void Open()
		{
			DbCommand Command = Connection.CreateCommand(CommandText);
			try
			{
				DbDataReader Reader = Command.ExecuteReader();
				try
				{
					bool bRow = Reader.Read();
					FFields.Clear();
					for (int nField = 0; nField < Reader.FieldCount; nField++)
						FFields[Reader.GetName(nField)] = bRow ? Reader.GetValue(nField) : null;
				}
				finally { Reader.Dispose(); }
			}
			finally { Command.Dispose(); }
		}

		/// <summary>
		/// Lookup ignores case and throws KeyNotFoundException for a name that was not a column of
		/// the last Open.
		/// </summary>
		public TField FieldByName(string p_sName) => new(FFields[p_sName]);
	}
}
