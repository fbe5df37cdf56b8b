/*
 * Holds shared file and server name constants plus a public static TFMain reference.
 */
using Mivenix.Support;

namespace Mivenix.ReArm
{
    public static class UnitUMain
    {
        public const string CsServerIni = "server.ini";
        public const string CsCSync = @"C:\dontstartMyMivenix.txt";
        public const string CsMivenixServer = "MivenixServer";
        public static TFMain FMain;
    }
}
