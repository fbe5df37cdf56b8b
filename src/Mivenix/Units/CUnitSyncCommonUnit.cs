/*
 * Lists the operations a sync queue entry can record, stored by name.
 */
namespace Mivenix.SyncCommonUnit
{
	public enum TESyncOperation { Insert, Update, Delete }
}
