/*
 * Counts activated products, and queues installation changes for syncing by inserting rows into
 * SyncQueue through the shared connection.
 */
using System.Web.Script.Serialization;
using Mivenix.DatabaseUnit;
using Mivenix.Support;
using Mivenix.SyncCommonUnit;

namespace Mivenix.SyncQueueConfigHandlerUnit
{
	public static class TSyncQueueConfigHandler
	{
		public static int InstallationProductsActivated()
		{
			var qry = new TMivenixQuery(null);
			try
			{
				qry.AddSql("SELECT count(*) AS cnt FROM Product WHERE pro_activated = 1");
				qry.Open();
				return qry.FieldByName("cnt").AsInteger;
			}
			finally { qry.Dispose(); }
		}

		public static void SyncInstallation(string p_sName, string p_sTag, string p_sHash, string p_sDescription, int p_nVersion, TESyncOperation p_eOperation)
		{
			// Produces JSON such as
			// {"Name":"n","Tag":"t","Hash":"h","Description":"d","Version":3}. The operation is
			// stored by enum name, e.g. 'Update', and both values go through QuotedStr.
			string sData = new JavaScriptSerializer().Serialize(new {Name = p_sName, Tag = p_sTag, Hash = p_sHash, Description = p_sDescription, Version = p_nVersion});
			UnitDatabaseUnit.ExecSql(SysUtils.Format("INSERT INTO SyncQueue (syq_type, syq_operation, syq_data) VALUES ('Installation', %s, %s)",
				new object[] {SysUtils.QuotedStr(p_eOperation.ToString()), SysUtils.QuotedStr(sData)}, null));
		}
	}
}
