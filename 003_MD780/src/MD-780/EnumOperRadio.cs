/*
 * Gives three choices for an operation: read, write, or neither of them.
 */
namespace ZENTANIX
{
    //操作对象时的枚举
    public enum EnumOperRadio
    {
        Read,
        Write,
        None
    }
}
