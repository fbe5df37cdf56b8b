/*
 * Owns the one shared connection that queries and statements here use. ExecSql creates and
 * disposes a command per call, and TMivenixQuery binds to the same connection and builds its SQL
 * line by line.
 */
using System.ComponentModel;
using Mivenix.Support;

namespace Mivenix.DatabaseUnit
{
	public static class UnitDatabaseUnit
	{
		public static readonly TADOConnection Connection = new();

		public static void setConnectionString(string p_sConnectionString) => Connection.ConnectionString = p_sConnectionString;

		public static void ExecSql(string p_sSql)
		{
			var cmd = new TADOCommand {Connection = Connection, CommandText = p_sSql};
			try { cmd.Execute(); }
			finally { cmd.Dispose(); }
		}
	}

	public class TMivenixQuery : TADODataSet
	{
		public TMivenixQuery(Component p_Owner)
		{
			Connection = UnitDatabaseUnit.Connection;
		}

		public void AddSql(string p_sLine) => CommandText += p_sLine + "\r\n";
	}
}
