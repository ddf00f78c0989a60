/*
 * Tests of the radio data model (SRadio, zones, channels, contacts) through Glob's helpers.
 * Channels are added the way MainFrm's menu adds them: take the zone's next free number, append
 * the serialized channel struct, save the zone back into the radio. The tests cover a zone's
 * 16-channel limit, the shifting on delete, snapping frequencies into the chosen band, a byte
 * round trip of a whole radio, and contact list compaction. Glob.StoreChannel and DelChannel
 * return the updated radio, which each test assigns back before reading it.
 */
using System;
using System.Linq;
using ZENTANIX.Dal;
using ZENTANIX.Pol.Internal;
using Xunit;

namespace ZENTANIX.Tests
{
    // The radio model through Glob's rules, the way MainFrm and the editors use them.
    public class DalTests
    {
        /// <summary>
        /// Builds an empty radio whose first zone slot holds zone 1 named Z1, and also hands that
        /// zone out so callers can pass it by ref to the Glob helpers.
        /// </summary>
        static SRadio RadioWithZone(out SZone zn)
        {
            SRadio radio = new SRadio("");
            zn = new SZone(null);
            zn.ZoneNo = 1;
            zn.ZoneName = "Z1";
            radio.ZoneList.Zones[0] = zn;
            return radio;
        }

        // as MainFrm's "add analog/digital channel" menu does
        static void AddChannel(SRadio radio, ref SZone zn, bool digital)
        {
            // The number is taken from the zone as the radio stores it. The zone is saved back
            // after the add so the radio holds the new channel.
            byte no = (byte)radio.ZoneList.GetZoneByNo(zn.ZoneNo).GetNextValidChannelNo();
            zn.AddChannel(digital ? BytesConverter.StructToBytes(new SDigitalChannel(no)) : BytesConverter.StructToBytes(new SAnalogChannel(no)));
            radio.ZoneList.SaveZone(zn);
        }

        [Fact]
        public void ZoneKeepsSixteenChannelsAndDeleteShiftsTheRest()
        {
            SZone zn;
            SRadio radio = RadioWithZone(out zn);
            // Odd i adds a digital channel, so channels 1, 3, 5… are analog and 2, 4, 6… digital;
            // that is why channel 6 is digital and 5 analog below.
            for (int i = 0; i < 16; i++)
            {
                AddChannel(radio, ref zn, i % 2 == 1);
            }
            Assert.Equal(16, Glob.GetChannelCount(radio.ZoneList.Zones[0]));

            SDigitalChannel d = Glob.ConvertToDigChannel(Glob.GetChannel(radio.ZoneList, 1, 6).ChanDatas);
            d.ChannelAlias = "D6";
            radio = Glob.StoreChannel(radio, ref zn, d);
            Assert.Equal("D6", Glob.GetChannelName(radio.ZoneList, 1, 6));
            Assert.Equal(ChannelType.Digital, Glob.GetChannel(radio.ZoneList, 1, 6).GetChannelType());
            Assert.Equal(ChannelType.Analog, Glob.GetChannel(radio.ZoneList, 1, 5).GetChannelType());

            // Deleting channel 3 moves the later slots up, so the first bytes read 1, 2, 4, 5.
            // Lookup by number still finds channel 6 under its name.
            radio = Glob.DelChannel(radio, ref zn, 3);
            Assert.Equal(15, Glob.GetChannelCount(radio.ZoneList.Zones[0]));
            Assert.Equal(new byte[] { 1, 2, 4, 5 }, radio.ZoneList.Zones[0].Channels.Take(4).Select(c => c.ChanDatas[0]));
            Assert.Equal("", Glob.GetChannelName(radio.ZoneList, 1, 3));
            Assert.Equal("D6", Glob.GetChannelName(radio.ZoneList, 1, 6));

            // the freed number comes back in the freed (last) slot
            AddChannel(radio, ref zn, false);
            Assert.Equal(16, Glob.GetChannelCount(radio.ZoneList.Zones[0]));
            Assert.Equal(3, radio.ZoneList.Zones[0].Channels[15].ChanDatas[0]);
        }

        [Fact]
        public void FrequenciesSnapIntoTheBand()
        {
            Glob.FreqFormatter fmt = Glob.FreqFormatter.Create();
            // Values outside 136–174 end just inside the band, 0.005 from each edge. 435.0031 in
            // the 400–470 band becomes 435.005, while the 400–480 band keeps 435.0125 unchanged.
            Assert.Equal(136.005, fmt.AdjustFreqValue(Glob.FreqRangeType.F136T174, 100), 5);
            Assert.Equal(173.995, fmt.AdjustFreqValue(Glob.FreqRangeType.F136T174, 200), 5);
            Assert.Equal(435.005, fmt.AdjustFreqValue(Glob.FreqRangeType.F400T470, 435.0031), 5);
            Assert.Equal(435.0125, fmt.AdjustFreqValue(Glob.FreqRangeType.F400T480, 435.0125), 5);

            SZone zn;
            SRadio radio = RadioWithZone(out zn);
            AddChannel(radio, ref zn, false);
            AddChannel(radio, ref zn, true);
            SDigitalChannel d = Glob.ConvertToDigChannel(zn.Channels[1].ChanDatas);
            d.RxFreq = BitConverter.GetBytes(450.0);
            radio = Glob.StoreChannel(radio, ref zn, d);

            Glob.SetFreqType("2");
            MainFrm.CurrRadio = radio;
            try
            {
                // The switch to band "0" is made after CurrRadio holds the test radio, because the
                // asserts expect it to move that radio's stored 450 MHz channels into 136–174;
                // HandleFrequency(450.0) then gives the top, 173.995.
                Glob.SetFreqType("0");
                Assert.Equal(173.995, Glob.HandleFrequency(450.0), 5);
                SZone moved = MainFrm.CurrRadio.ZoneList.Zones[0];
                Assert.InRange(Channel.ConvertFreq(Glob.ConvertToAnaChannel(moved.Channels[0].ChanDatas).RxFreq), 136.0, 174.0);
                Assert.InRange(Channel.ConvertFreq(Glob.ConvertToDigChannel(moved.Channels[1].ChanDatas).RxFreq), 136.0, 174.0);
            }
            finally
            {
                // Band "2" and a fresh radio are restored because Glob and MainFrm.CurrRadio are
                // static and shared with the other tests.
                Glob.SetFreqType("2");
                MainFrm.CurrRadio = new SRadio("");
            }
        }

        [Fact]
        public void ChannelAndRadioSurviveTheByteRoundTrip()
        {
            SZone zn;
            SRadio radio = RadioWithZone(out zn);
            AddChannel(radio, ref zn, true);
            SDigitalChannel d = Glob.ConvertToDigChannel(zn.Channels[0].ChanDatas);
            d.ChannelAlias = "信道一";
            d.TxFreq = BitConverter.GetBytes(433.125);
            d.DefContact = 7;
            d.SetScanCCode(EmScanCCode.ColorCode, 9);
            d.SetGCallAlarm(EmDigGCallAndAlarm.GroupCallList, 2);
            d.SetAnalogOtherProp(EmDigOtherProp.ShortMsgType, 1);
            radio = Glob.StoreChannel(radio, ref zn, d);

            // Serializing, parsing and serializing again must give the identical byte image,
            // Chinese alias and packed fields included.
            byte[] image = BytesConverter.StructToBytes(radio);
            SRadio back = (SRadio)BytesConverter.BytesToStuct(image, typeof(SRadio));
            Assert.Equal(image, BytesConverter.StructToBytes(back));

            Channel ch = Glob.GetChannel(back.ZoneList, 1, 1);
            Assert.Equal(ChannelType.Digital, ch.GetChannelType());
            SDigitalChannel r = Glob.ConvertToDigChannel(ch.ChanDatas);
            Assert.Equal("信道一", r.ChannelAlias);
            Assert.Equal(433.125, Channel.ConvertFreq(r.TxFreq));
            Assert.Equal(7, r.DefContact);
            Assert.Equal(9, r.GetScanCCode(EmScanCCode.ColorCode));
            Assert.Equal(2, r.GetSQLAlarm(EmDigGCallAndAlarm.TalkCallGroup));
            Assert.Equal(1, r.GetAnalogOtherProp(EmDigOtherProp.ShortMsgType));
        }

        [Fact]
        public void ContactsStayCompactAndKeepTheirIndexes()
        {
            SRadio radio = new SRadio("");
            for (int i = 0; i < 3; i++)
            {
                // Each new contact takes the highest index plus one, so three adds give indexes 1,
                // 2, 3.
                radio.AddContact(new SContact(radio.GetMaxContactCttIndex() + 1, (byte)EmContactProp.DigitalGroup));
            }
            // Deleting index 2 compacts the list: contact 3 moves up to the second slot but keeps
            // index 3, and the freed last slot reads 0.
            radio.DelContact(2);
            Assert.Equal(new byte[] { 1, 3, 0 }, radio.ContactList.Take(3).Select(c => c.CttIndex));
            Assert.Equal(3, radio.GetMaxContactCttIndex());

            SContact c3 = radio.GetContact(3);
            c3.ContactName = "Team";
            radio = Glob.StoreContact(radio, c3);
            Assert.Equal("Team", radio.GetContactName(3));
            Assert.True(radio.GetContact(2).IsEmpty());

            // Filling until the highest index is 64 leaves 63 contacts, since index 2 was deleted
            // and is not reused.
            while (radio.GetMaxContactCttIndex() < 64)
            {
                radio.AddContact(new SContact(radio.GetMaxContactCttIndex() + 1, (byte)EmContactProp.DigitalPCall));
            }
            Assert.Equal(63, radio.ContactList.Count(c => !c.IsEmpty()));

            // after a load: from the first empty or invalid contact on, all are cleared
            radio.ContactList[5].CallType = 0xFF;
            radio.CheckNullContact();
            Assert.Equal(5, radio.ContactList.TakeWhile(c => !c.IsEmpty()).Count());
            Assert.True(radio.ContactList.Skip(5).All(c => c.CttIndex == 0 && c.CallType == 0));
        }
    }
}
