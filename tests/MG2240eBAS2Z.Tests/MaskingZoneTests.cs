/*
 * Checks that masking-zone band edits and ScrViewMode ramp edits reach the saved file, each in the
 * list of its own zone or ramp type.
 */
using GarlaTia.viewmode;
using Xunit;

namespace MG2240eBAS2Z.Tests
{
    public class MaskingZoneTests : SavedFile
    {
        [Fact]
        public void BandsOfEachZoneAreSaved()
        {
            MaskingEqZone1 zone1 = new MaskingEqZone1();
            MaskingEqZone2 zone2 = new MaskingEqZone2();
            MaskingEqZone3 zone3 = new MaskingEqZone3();
            MaskingEqZone4 zone4 = new MaskingEqZone4();
            // The values 10+zone and 20+zone differ per zone, so a band written to the wrong
            // zone's list fails the loop. Bands 1 and 20 are list indexes 0 and 19.
            zone1.maskingEq1 = 11;
            zone1.maskingEq20 = 21;
            zone2.maskingEq1 = 12;
            zone2.maskingEq20 = 22;
            zone3.maskingEq1 = 13;
            zone3.maskingEq20 = 23;
            zone4.maskingEq1 = 14;
            zone4.maskingEq20 = 24;

            for (int zone = 1; zone <= 4; zone++)
            {
                Assert.Equal((10 + zone).ToString(), Saved("MaskingZone" + zone + "Eq", 0));
                Assert.Equal((20 + zone).ToString(), Saved("MaskingZone" + zone + "Eq", 19));
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(3)]
        public void RampDayAndSwitchAreSaved(byte type)
        {
            // The constructor's type picks the index used in the ScrDay and ScrSwitch lists.
            ScrViewMode ramp = new ScrViewMode(type);
            ramp.Day = 12;
            ramp.OnOff = 1;

            Assert.Equal("12", Saved("ScrDay", type));
            Assert.Equal("1", Saved("ScrSwitch", type));
        }
    }
}
