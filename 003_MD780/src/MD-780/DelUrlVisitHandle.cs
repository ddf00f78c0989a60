/*
 * Declares a callback that receives one title string and returns nothing.
 */
namespace ZENTANIX
{
    public delegate void DelUrlVisitHandle(string title);
}
