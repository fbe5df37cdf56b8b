namespace Mivenix.MivenixInstallation
{
	public interface IMivenixInstallation
	{
		string sInstallationId { get; set; }
		string sName { get; }
		void Save();
	}
}
