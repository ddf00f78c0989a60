/*
 * Maximum count of urgent system alarms.
 */
namespace ZENTANIX
{
    sealed class AlarmLimits
    {
        internal const int UrgAlarmSysMaximum = 8;
    }
}
