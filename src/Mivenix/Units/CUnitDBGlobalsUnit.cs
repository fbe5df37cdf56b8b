/*
 * Holds process-wide runtime flags that SetRuntimeEnvironment sets; until it runs they read Client
 * and false. GetApplicationID returns the ID cached by TInstallationOptions, which stays null
 * until Reload runs.
 */
using Mivenix.MivenixInstallationUnit;

namespace Mivenix.DBGlobalsUnit
{
	public enum TERunningAsClientOrService { Client, Service, BothClientAndService }

	public static class UnitDBGlobalsUnit
	{
		public static TERunningAsClientOrService eRunningAsClientOrService { get; private set; }
		public static bool bInteractive { get; private set; }

		public static void SetRuntimeEnvironment(TERunningAsClientOrService p_eRunningAsClientOrService, bool p_bInteractive)
		{
			eRunningAsClientOrService = p_eRunningAsClientOrService;
			bInteractive = p_bInteractive;
		}

		public static string GetApplicationID() => TInstallationOptions.sInstallationId;
	}
}
