/*
 * Event data holding one integer, CType, set by the constructor and still writable after
 * construction.
 */
using System;
using System.Windows.Forms;
using ZENTANIX.Dal;
using ZENTANIX.Pol;

namespace ZENTANIX
{
    public class ChanChangedEventArgs : EventArgs
    {
        public Int32 CType { get; set; }
        public ChanChangedEventArgs(Int32 ctype)
            : base()
        {
            this.CType = ctype;
        }
    }
}
