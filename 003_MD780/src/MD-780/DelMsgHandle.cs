/*
 * Declares a callback that passes a message string along with a boolean flag.
 */
namespace ZENTANIX
{
    public delegate void DelMsgHandle(string msg, bool rv);
}
