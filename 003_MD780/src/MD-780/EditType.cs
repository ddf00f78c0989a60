/*
 * Lists the two modes a caller can pick: adding a new item or editing one.
 */
namespace ZENTANIX
{
    public enum EditType
    {
        ADD,
        EDIT
    }
}
