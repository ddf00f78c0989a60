/*
 * Form base class that listens for Windows device-change messages and reports serial ports being
 * added or removed. WndProc picks out the arrival and remove-complete notifications.
 * GetUSBPortName reads the port name from the broadcast structure that LParam points to, and the
 * name goes to the virtual UsbSerialPortChange, which does nothing here and which derived forms
 * can override.
 */
using System.ComponentModel;
using System.Core.Commons;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZENTANIX
{
    public class UsbCheckerOne : Form
    {
        #region 构造函数

        public UsbCheckerOne()
        {
        }

        #endregion

        #region 常量&静态字段

        // http://msdn.microsoft.com/en-us/library/aa363480(v=VS.85).aspx
        public const int WM_DEVICE_CHANGE = 0x219;
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_DEVICE_REMOVE_COMPLETE = 0x8004;

        // http://msdn.microsoft.com/en-us/library/aa363246(v=VS.85).aspx
        public const uint DBT_DEVTYP_PORT = 0x3;

        private static log4net.ILog Log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region 枚举

        public enum USBState
        {
            Insert = 0,
            Remove,
        }

        #endregion

        #region 方法

        /// <summary>
        /// Does nothing here. portName is an empty string when the notification was not for a port
        /// or could not be read.
        /// </summary>
        public virtual void UsbSerialPortChange(USBState usbState, string portName)
        { }

        /// <summary>
        /// 捕捉Windows Message
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == WM_DEVICE_CHANGE)
                {
                    string portName;
                    // WParam holds the event type; any other event type falls through the switch
                    // with no action.
                    int n = m.WParam.ToInt32();
                    switch (n)
                    {
                        case DBT_DEVICEARRIVAL:
                            portName = GetUSBPortName(m.LParam);
                            Log.Debug("Insert" + portName);
                            UsbSerialPortChange(USBState.Insert, portName);
                            break;
                        case DBT_DEVICE_REMOVE_COMPLETE:
                            portName = GetUSBPortName(m.LParam);
                            Log.Debug("Remove" + portName);
                            UsbSerialPortChange(USBState.Remove, portName);
                            break;
                    }
                }
            }
            catch (System.Exception error)
            {
                System.Console.WriteLine(error.ToString());
            }
            // Runs after the try/catch, so default message handling still happens even if the hook
            // throws.
            base.WndProc(ref m);
        }

        /// <summary> 
        /// 获得串口名称
        /// </summary> 
        /// <param name="lParam">Message的LParam参数</param>
        /// <returns></returns>
        private string GetUSBPortName(System.IntPtr lParam)
        {
            string name = "";
            try
            {
                // Each broadcast starts with this header, so it is read first to learn the device
                // type before anything else is read.
                DEV_BROADCAST_HDR _hdr = (DEV_BROADCAST_HDR)Marshal.PtrToStructure(lParam, typeof(DEV_BROADCAST_HDR));

                if (_hdr.dbch_devicetype == DBT_DEVTYP_PORT)
                {
                    // For a port broadcast, the name string follows the fixed part of the
                    // structure, so it is read as UTF-16 starting at LParam plus the size of that
                    // fixed part.
                    name = Marshal.PtrToStringUni((System.IntPtr)(lParam.ToInt64() + Marshal.SizeOf(typeof(ZENTANIX.DEV_BROADCAST_PORT_Fixed))));
                }
            }
            catch (System.Exception e)
            {
                Log.Error("GetUSBPortName.exception: " + e.ToString());
            }
            // Stays empty unless the header reported a port and reading the name succeeded;
            // exceptions are logged, not rethrown.
            return name;
        }

        private void SetText(string text)
        {

        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsbCheckerOne));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.Name = "UsbCheckerOne";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
