/*
 * Int command codes numbered implicitly from zero in order, so inserting a member shifts later
 * values.
 */
namespace PrisalinBoxShareCmd
{
    public enum CMD : int
    {
        COM_ERROR,
        CMD_ERROR,
        CMD_OK,
        USER_CMDS_MARKER,
        GETVERSION,
        CFGVAR,
        DUMP,
        MONITOR,
        BLUETOOTHID,
        REALTIMEMODE,
        AUTOMODE,
        REINIT,
        PWMSCALE
    };

}
