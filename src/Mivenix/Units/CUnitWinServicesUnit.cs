/*
 * Checks, stops and starts Windows services by name through ServiceController. Stop and start
 * share ChangeStatus, which sends the request and then blocks up to 30 seconds for the target
 * status.
 */
using System;
using System.ServiceProcess;

namespace Mivenix.WinServicesUnit
{
	public static class TWinServicesHelper
	{
		/// <summary>
		/// StartPending, StopPending and Paused all count as not running.
		/// </summary>
		public static bool ServiceRunning(string p_sName)
		{
			var Service = new ServiceController(p_sName);
			try { return Service.Status == ServiceControllerStatus.Running; }
			finally { Service.Dispose(); }
		}

		public static void ServiceStop(string p_sName) => ChangeStatus(p_sName, Service => Service.Stop(), ServiceControllerStatus.Stopped);

		public static void ServiceStart(string p_sName) => ChangeStatus(p_sName, Service => Service.Start(), ServiceControllerStatus.Running);

		private static void ChangeStatus(string p_sName, Action<ServiceController> p_Change, ServiceControllerStatus p_eStatus)
		{
			var Service = new ServiceController(p_sName);
			try
			{
				p_Change(Service);
				// Throws System.ServiceProcess.TimeoutException if the status is not reached in
				// time; Start or Stop throws InvalidOperationException when the service is already
				// in that state.
				Service.WaitForStatus(p_eStatus, TimeSpan.FromSeconds(30));
			}
			finally { Service.Dispose(); }
		}
	}
}
