/*
 * Reads and writes the InstallationID table through the shared connection. SelectInstallation
 * returns an opened query whose first row supplies the values. TInstallationOptions caches the ID
 * and portal URL from that row in static properties, and TMivenixInstallation loads the ID and
 * name into an object that Save writes back.
 */
using Mivenix.DatabaseUnit;
using Mivenix.MivenixInstallation;
using Mivenix.Support;

namespace Mivenix.MivenixInstallationUnit
{
	public class TMivenixInstallation : IMivenixInstallation
	{
		public TMivenixInstallation()
		{
			TMivenixQuery qry = TInstallationOptions.SelectInstallation();
			sInstallationId = qry.FieldByName("iid_installationId").AsString;
			sName = qry.FieldByName("iid_name").AsString;
		}

		public string sInstallationId { get; set; }
		public string sName { get; }

		public void Save()
		{
			// The statement has no WHERE clause, so every row of InstallationID receives these two
			// values; QuotedStr doubles any apostrophes in them.
			UnitDatabaseUnit.ExecSql(SysUtils.Format("UPDATE InstallationID SET iid_installationId = %s, iid_name = %s",
				new object[] {SysUtils.QuotedStr(sInstallationId), SysUtils.QuotedStr(sName)}, null));
		}
	}

	public static class TInstallationOptions
	{
		public static string sInstallationId { get; private set; }
		public static string sPortalUrl { get; private set; }

		public static void Reload()
		{
			TMivenixQuery qry = SelectInstallation();
			sInstallationId = qry.FieldByName("iid_installationId").AsString;
			sPortalUrl = qry.FieldByName("iid_portalUrl").AsString;
		}

		internal static TMivenixQuery SelectInstallation()
		{
			var qry = new TMivenixQuery(null);
			qry.AddSql("SELECT * FROM InstallationID");
			qry.Open();
			return qry;
		}
	}
}
