/*
 * Adds a Reset extension that sets a progress bar's Value to zero.
 */
using Mivenix.Support.Controls;

namespace Mivenix.ReArm
{
	public static class TProgressBarHelper
	{
		public static void Reset(this TProgressBar self) => self.Value = 0;
	}
}
