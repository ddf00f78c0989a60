/*
 * Tests of the radio data file through CPSService. The shipped defaults must load with a valid
 * zone 1, and a saved radio must load back byte-for-byte equal. A 100-byte zero file and a missing
 * file must both be refused with a message naming the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using ZENTANIX.Pol.Internal;

namespace ZENTANIX.Tests
{
    public class FileTests
    {
        // File > New: the default beside the exe, as MainFrm.OpenNewClick loads it.
        private static SRadio LoadDefault(string name)
        {
            SRadio radio = new SRadio("");
            // The name is joined to Application.StartupPath with a backslash, so def.dat and
            // def2.dat must lie beside the running program.
            string fileName = Application.StartupPath + @"\" + name;
            ExecResult er = CPSService.Service.LoadRadioDataFromFile(ref radio, ref fileName);
            // CheckNullContact runs before the result is checked, in the same order as the load
            // path of File > New.
            radio.CheckNullContact();
            Assert.True(er.Result, er.Message);
            return radio;
        }

        [Theory]
        [InlineData("def.dat")]
        [InlineData("def2.dat")]
        public void NewLoadsTheShippedDefault(string name)
        {
            SRadio radio = LoadDefault(name);
            SZone zone = radio.ZoneList.GetZoneByNo(1);
            Assert.Equal(1, zone.ZoneNo);
            // The first channel's first byte is its number, 1, and its receive frequency must lie
            // in Glob's overall FREQ_MIN..FREQ_MAX range.
            Assert.Equal(1, zone.Channels[0].ChanDatas[0]);
            double rx = Channel.ConvertFreq(((SDigitalChannel)BytesConverter.BytesToStuct(zone.Channels[0].ChanDatas, typeof(SDigitalChannel))).RxFreq);
            Assert.InRange(rx, Glob.FREQ_MIN, Glob.FREQ_MAX);
        }

        [Fact]
        public void SavedRadioIsLoadedBackEqual()
        {
            SRadio radio = LoadDefault("def.dat");
            // The renamed zone and the extra contact make the saved radio differ from def.dat, so
            // a reload that ignored the file's content would fail the comparison.
            radio.ZoneList.Zones[0].ZoneName = "Edited";
            radio.AddContact(new SContact(radio.GetMaxContactCttIndex() + 1, (byte)5));
            string file = Path.GetTempFileName();
            try
            {
                Assert.True(CPSService.Service.SaveToFile(radio, file).Result);
                SRadio back = new SRadio("");
                ExecResult er = CPSService.Service.LoadRadioDataFromFile(ref back, ref file);
                Assert.True(er.Result, er.Message);
                Assert.Equal(BytesConverter.StructToBytes(radio), BytesConverter.StructToBytes(back));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void MissingOrDamagedFileIsRefused()
        {
            string file = Path.GetTempFileName();
            try
            {
                // 100 zero bytes must be refused as a damaged file. The same path, deleted, is
                // then tried as a missing file.
                File.WriteAllBytes(file, new byte[100]);
                SRadio radio = new SRadio("");
                ExecResult er = CPSService.Service.LoadRadioDataFromFile(ref radio, ref file);
                Assert.False(er.Result);
                Assert.Contains(file, er.Message);

                File.Delete(file);
                er = CPSService.Service.LoadRadioDataFromFile(ref radio, ref file);
                Assert.False(er.Result);
                Assert.Contains(file, er.Message);
            }
            finally
            {
                // File.Delete does not throw for a file that is already gone, so this cleanup is
                // harmless after the second case.
                File.Delete(file);
            }
        }
    }
}
