/*
 * Holds one shared integer constant, 8, in an internal class.
 */
namespace ZENTANIX
{
    internal sealed class CST
    {

        internal const int UrgAlarmSysMaximum = 8;


    }
}
