/*
 * Treats any text that parses as a GUID as an installation ID.
 */
using System;

namespace Mivenix.CommonFuncUnit
{
	public static class UnitCommonFuncUnit
	{
		public static bool IsInstallationId(string p_sText) => Guid.TryParse(p_sText, out _);
	}
}
