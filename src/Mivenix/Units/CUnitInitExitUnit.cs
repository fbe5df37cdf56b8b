/*
 * Init opens the shared connection before Reload because Reload queries through it; exit closes
 * it.
 */
using Mivenix.DatabaseUnit;
using Mivenix.MivenixInstallationUnit;

namespace Mivenix.InitExitUnit
{
	public static class UnitInitExitUnit
	{
		public static void MivenixInit()
		{
			UnitDatabaseUnit.Connection.Open();
			TInstallationOptions.Reload();
		}

		public static void MivenixExit() => UnitDatabaseUnit.Connection.Close();
	}
}
