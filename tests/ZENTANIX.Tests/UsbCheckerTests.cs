/*
 * Hand-builds a port-type broadcast header and sends it to UsbCheckerOne's WndProc through a
 * subclass that records what UsbSerialPortChange receives. The test checks that an insert of the
 * named port comes through.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace ZENTANIX.Tests
{
    public class UsbCheckerTests
    {
        class Probe : UsbCheckerOne
        {
            public UsbCheckerOne.USBState State; public string Port;
            public override void UsbSerialPortChange(USBState state, string portName) { State = state; Port = portName; }
            public void Send(Message m) { WndProc(ref m); }
        }

        [Fact]
        public void DeviceArrivalOfAPortHandsOnItsName()
        {
            var p = new Probe();
            IntPtr hdr = Marshal.AllocHGlobal(64);
            try
            {
                byte[] buf = new byte[64];
                // The 12-byte header plus "COM7\0" as five UTF-16 characters (10 bytes) gives 22.
                BitConverter.GetBytes(12 + 10).CopyTo(buf, 0); // size
                BitConverter.GetBytes(3).CopyTo(buf, 4);       // DBT_DEVTYP_PORT
                System.Text.Encoding.Unicode.GetBytes("COM7\0").CopyTo(buf, 12);
                Marshal.Copy(buf, 0, hdr, buf.Length);
                // The buffer is passed as lParam and is freed only after WndProc has returned.
                p.Send(Message.Create(IntPtr.Zero, 0x219, (IntPtr)0x8000, hdr));
                Assert.Equal(UsbCheckerOne.USBState.Insert, p.State);
                Assert.Equal("COM7", p.Port);
            }
            finally { Marshal.FreeHGlobal(hdr); }
        }
    }
}
