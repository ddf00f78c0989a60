/*
 * Declares an add/edit mode enum and two structs of three unsigned fields laid out like Windows
 * device-broadcast headers.
 */
namespace ZENTANIX
{
    public enum EditType
    {
        ADD,
        EDIT
    }

    internal struct DEV_BROADCAST_HDR
    {
        public uint dbch_size;
        public uint dbch_devicetype;
        public uint dbch_reserved;
    }

    internal struct DEV_BROADCAST_PORT_Fixed
    {
        public uint dbcp_size;
        public uint dbcp_devicetype;
        public uint dbcp_reserved;
    }

}
