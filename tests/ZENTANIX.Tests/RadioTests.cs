/*
 * Each test points CPS at a RadioStandIn radio listening on a loopback port the OS picks, with an
 * image file in a temp folder of its own. Dispose pulls the port, stops the radio and deletes the
 * folder. The tests drive ProgressForm for whole-configuration writes and reads, and WfmBasInfo,
 * WfmRadioInfo and TunePwr through their private click handlers. They check the outcome by reading
 * back through CPS. The custom ID given to the radio decides the outcome: the tests expect ZTX0001
 * to be accepted and ZTX0002 to be refused.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using ZENTANIX.Pol.CpsCore;
using ZENTANIX.Pol.Internal;
using ZENTANIX.Pol.RW;

namespace ZENTANIX.Tests
{
    // The program talks to the radio stand-in (stubs/RadioStandIn) on a free loopback port.
    public class RadioTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format gives 32 hex digits with no dashes, and xUnit builds a new
        /// instance for every test, so no two tests share a radio.img.
        /// </summary>
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "radio-" + Guid.NewGuid().ToString("N"));
        private RadioStandIn.Radio m_Radio;

        public RadioTests()
        {
            Directory.CreateDirectory(m_Dir);
            // This is set before any CPS call; NoRadioFailsWithinTheTimeout relies on it to finish
            // in under 3000 ms.
            CPS.Timeout = 300;
        }

        private void StartRadio(string customId)
        {
            // Port 0 lets the OS choose a free port, so the real port has to be read back from
            // m_Radio.Port.
            m_Radio = new RadioStandIn.Radio(new IPEndPoint(IPAddress.Loopback, 0), Path.Combine(m_Dir, "radio.img"), customId);
            m_Radio.Start();
            CPS.PushPort("127.0.0.1:" + m_Radio.Port);
        }

        public void Dispose()
        {
            // This also runs for the test that never starts a radio, where m_Radio stays null.
            CPS.PullOutPort();
            if (m_Radio != null)
            {
                m_Radio.Stop();
            }
            Directory.Delete(m_Dir, true);
        }

        private static RWRsp Run(ProgressForm frm, EnumOperRadio op)
        {
            // The operation is set before ShowDialog, and the dialog is expected to end with OK on
            // its own. OperateResult then tells success from failure.
            frm.SetOptype(op);
            Assert.Equal(DialogResult.OK, frm.ShowDialog());
            return frm.OperateResult;
        }

        [Fact]
        public void WrittenConfigurationIsReadBack()
        {
            StartRadio("ZTX0001");
            SRadio sent = new SRadio("");
            sent.ZoneList.Zones[0].ZoneNo = 1;
            sent.ZoneList.Zones[0].ZoneName = "Zone9";
            sent.BasicSet.RadName = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes("Base 7"), 16);

            ProgressForm w = new ProgressForm();
            // The writer needs StruRadio set before Run; the reader's StruRadio is filled by the
            // read.
            w.StruRadio = sent;
            Assert.Equal(ReadMemResultType.ReadSucc, Run(w, EnumOperRadio.Write).Result);
            // A fresh form is used so the compared data can only come from the radio, not from the
            // writer's StruRadio.
            ProgressForm r = new ProgressForm();
            Assert.Equal(ReadMemResultType.ReadSucc, Run(r, EnumOperRadio.Read).Result);

            SRadio got = r.StruRadio;
            Assert.Equal("Zone9", got.ZoneList.Zones[0].ZoneName);
            // Comparing the serialized bytes checks that every field round-trips, not only the
            // zone name.
            Assert.Equal(BytesConverter.StructToBytes(sent), BytesConverter.StructToBytes(got));
        }

        // Engineer mode's device form (WfmBasInfo) writes and reads the radio's device block.
        private static void Click(Form f, string handler)
        {
            // The handlers are private instance methods taking (object, EventArgs); they are
            // called with a null sender.
            f.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
        }

        private static TextBox ModelBox(Form f)
        {
            return (TextBox)f.GetType().GetField("txtModel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        [Fact]
        public void DeviceInfoIsWrittenAndReadBack()
        {
            StartRadio("ZTX0001");
            using (WfmBasInfo f = new WfmBasInfo())
            {
                ModelBox(f).Text = "ZTX-780";
                Click(f, "btnWrite_Click");
                // The box is cleared first so a matching value can only come from the read.
                ModelBox(f).Text = "";
                Click(f, "btnRead_Click");
                // The text read back may carry trailing NUL characters, so they are trimmed before
                // comparing.
                Assert.Equal("ZTX-780", ModelBox(f).Text.TrimEnd('\0'));
            }
            // Tool > Radio info writes back the checksum that it read
            ExecResult er = new ExecResult();
            SDevice dev = CPS.ReadDeviceInfo(er);
            // A marker value is written straight through CPS. WfmRadioInfo's read then write must
            // keep it, which is checked on the last line.
            dev.Checksum = 0xBEEF;
            CPS.WriteDeviceInfo(BytesConverter.StructToBytes(dev));
            using (WfmRadioInfo f = new WfmRadioInfo())
            {
                Click(f, "btnRead_Click");
                Click(f, "btnWrite_Click");
            }
            Assert.Equal(0xBEEF, CPS.ReadDeviceInfo(er).Checksum);
        }

        [Fact]
        public void RadioOfAnotherCustomerIsRefused()
        {
            StartRadio("ZTX0002");
            using (WfmBasInfo f = new WfmBasInfo())
            {
                ModelBox(f).Text = "ZTX-780";
                Click(f, "btnWrite_Click");
            }
            ExecResult er = new ExecResult();
            // The read itself succeeds (er.Result is true), but ModelNum[0] is still 0, so the
            // form's write to this customer's radio did not land.
            SDevice dev = CPS.ReadDeviceInfo(er);
            Assert.True(er.Result);
            Assert.Equal(0, dev.ModelNum[0]);
        }

        [Fact]
        public void TuneTableIsReadIntoTheTuneForm()
        {
            StartRadio("ZTX0001");
            byte[] table = new byte[28];
            // The 28 bytes hold 14 ushorts, and the offset 2 * 2 = 4 is the third one. TunePwr is
            // expected to show it as 1234 in nupdPwr3Hig.
            BitConverter.GetBytes((ushort)1234).CopyTo(table, 2 * 2); // high power, point 3
            Assert.True(CPS.Write(CPS.ADDR_TUNE, table, null));
            using (TunePwr f = new TunePwr())
            {
                Click(f, "btnRead_Click");
                NumericUpDown hi3 = (NumericUpDown)typeof(TunePwr).GetField("nupdPwr3Hig", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                Assert.Equal(1234m, hi3.Value);
            }
        }

        [Fact]
        public void NoRadioFailsWithinTheTimeout()
        {
            // This listener accepts connections but never answers, so every request has to run
            // into the timeout.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                CPS.PushPort("127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port);
                Stopwatch sw = Stopwatch.StartNew();
                ExecResult er = new ExecResult();
                // The direct service call and the ProgressForm read must both fail, and the
                // stopwatch covers both.
                CPSService.Service.ReadCustomID(er);
                Assert.False(er.Result);
                Assert.Equal(ReadMemResultType.Fail, Run(new ProgressForm(), EnumOperRadio.Read).Result);
                Assert.True(sw.ElapsedMilliseconds < 3000, sw.ElapsedMilliseconds + " ms");
            }
            finally
            {
                // This runs in finally so the port is released even when an assert throws.
                silent.Stop();
            }
        }
    }
}
