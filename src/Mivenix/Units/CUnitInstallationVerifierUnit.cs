/*
 * Sends the current installation ID to sPortalUrl as the applicationId query parameter and treats
 * any successful response as valid. On a WebException, Errors gets the trimmed response body, or
 * the exception message when there is no response. Errors is untouched on success, and
 * TInstallationOptions.Reload must have run so that the ID is not null.
 */
using System;
using System.IO;
using System.Net;
using Mivenix.DBGlobalsUnit;
using Mivenix.MivenixInstallationUnit;

namespace Mivenix.InstallationVerifierUnit
{
	public static class TInstallationVerifier
	{
		public static bool CheckApplicationID(ref string Errors)
		{
			WebRequest Request = WebRequest.Create(TInstallationOptions.sPortalUrl + "?applicationId=" + Uri.EscapeDataString(UnitDBGlobalsUnit.GetApplicationID()));
			try
			{
				Request.GetResponse().Dispose();
				return true;
			}
			catch (WebException E)
			{
				if (E.Response == null)
					Errors = E.Message;
				else
				{
					var Reader = new StreamReader(E.Response.GetResponseStream());
					try { Errors = Reader.ReadToEnd().Trim(); }
					finally { Reader.Dispose(); E.Response.Dispose(); }
				}
				return false;
			}
		}
	}
}
