/*
 * Sets properties on the channel view models and checks the result in the shared AllData singleton
 * (data) or in the saved list that Saved reads back. Since every test shares data, each test sets
 * each value it asserts.
 */
using GarlaTia.viewmode;
using Xunit;

namespace MG2240eBAS2Z.Tests
{
    public class ChannelPageTests : SavedFile
    {
        [Fact]
        public void MicLineBandGainAndVolumeAreSaved()
        {
            MicLineViewMode mic = new MicLineViewMode();
            // Property numbers are 1-based and list indexes 0-based, so band 2 is expected at
            // MicEq index 1 and zone 3 at MicLineVolume index 2.
            mic.micLineEq2 = 30;
            mic.micLineZone3 = 50;

            Assert.Equal("30", Saved("MicEq", 1));
            Assert.Equal("50", Saved("MicLineVolume", 2));
        }

        [Fact]
        public void AuxVoxSenseIndexIsSavedAsItsLevel()
        {
            // Aux is entry 1 of VoxSence, and index 2 is expected to be saved as the level 48.
            new AuxBtModeView().voxSence = 2;

            Assert.Equal("48", Saved("VoxSence", 1));
        }

        [Fact]
        public void TitlesSaveTheirShsEq()
        {
            MicLineTitleModeView micTitle = new MicLineTitleModeView();
            AuxTitleModeView auxTitle = new AuxTitleModeView();
            string changed = "";
            // With the space prefix, the expected text shows that each title raises one
            // notification, under its own name and in order. An extra event or a crossed name
            // breaks the match.
            micTitle.PropertyChanged += (sender, e) => changed += e.PropertyName;
            auxTitle.PropertyChanged += (sender, e) => changed += " " + e.PropertyName;
            micTitle.micLineSHSEQ = 3;
            auxTitle.auxSHSEQ = 5;

            Assert.Equal("micLineSHSEQ auxSHSEQ", changed);
            Assert.Equal("3", Saved("MicLine"));
            Assert.Equal("5", Saved("Aux"));
        }

        [Fact]
        public void AuxByPassSetsTheAuxFilterByte()
        {
            AuxBtFootViewMode foot = new AuxBtFootViewMode();
            foot.auxByPass = true;
            // Aux owns entry 1 of hiLowPasssAndByPass.
            Assert.Equal(1, data.hiLowPasssAndByPass[1].byPassEq);
            foot.auxByPass = false;
            Assert.Equal(0, data.hiLowPasssAndByPass[1].byPassEq);
        }

        [Fact]
        public void FeedBackMapsBothSegments()
        {
            MicLineViewMode mic = new MicLineViewMode();
            mic.feedBack = 29;
            // 29 is stored as 53 and 200 as 176, yet the getter returns each slider value, so both
            // segments must invert.
            Assert.Equal(53, data.feedback);
            Assert.Equal(29, mic.feedBack);
            mic.feedBack = 200;
            Assert.Equal(176, data.feedback);
            Assert.Equal(200, mic.feedBack);
        }

        [Fact]
        public void FilterStepsAreClampedOnBothPages()
        {
            MicLineViewMode mic = new MicLineViewMode();
            AuxBtModeView aux = new AuxBtModeView();
            mic.hiPass = 2;
            aux.hiPass = 2;
            // Steps read back at the limits: hi-pass 2 becomes 6 and 300 becomes 286, and low-pass
            // 3 becomes 16.
            Assert.Equal(6, mic.hiPass);
            Assert.Equal(6, aux.hiPass);
            mic.hiPass = 300;
            aux.hiPass = 300;
            Assert.Equal(286, mic.hiPass);
            Assert.Equal(286, aux.hiPass);
            mic.lowPass = 3;
            aux.lowPass = 3;
            Assert.Equal(16, mic.lowPass);
            Assert.Equal(16, aux.lowPass);
        }

        [Fact]
        public void MuteKeepsTheLevel()
        {
            MicLineViewMode mic = new MicLineViewMode();
            AuxBtModeView aux = new AuxBtModeView();
            mic.micLineZone4 = 40;
            aux.auxBtZone2 = 40;
            mic.muteMicLineZone4 = 0;
            aux.muteAuxBtZone2 = 0;
            // Muting (0) sets bit 7 over the level: 40 is 0x28, giving 0xA8, yet the getter still
            // reads 40.
            Assert.Equal(0xA8, data.zoneDatas[3].mic_volue);
            Assert.Equal(0xA8, data.zoneDatas[1].aux_volue);
            Assert.Equal(40, mic.micLineZone4);
            Assert.Equal(40, aux.auxBtZone2);
            mic.micLineZone4 = 30;
            aux.auxBtZone2 = 30;
            // A level change while muted keeps bit 7: 30 is 0x1E, giving 0x9E.
            Assert.Equal(0x9E, data.zoneDatas[3].mic_volue);
            Assert.Equal(0x9E, data.zoneDatas[1].aux_volue);
            mic.muteMicLineZone4 = 1;
            aux.muteAuxBtZone2 = 1;
            Assert.Equal(30, data.zoneDatas[3].mic_volue);
            Assert.Equal(30, data.zoneDatas[1].aux_volue);
        }

        [Fact]
        public void AuxVoxSenseOutsideItsLevelsIsZero()
        {
            AuxBtModeView aux = new AuxBtModeView();
            data.limiterVoxSence[1].voxSence = 30;
            // A stored 30 is not one of the levels and reads as index 0, while index 7 stores 0.
            Assert.Equal(0, aux.voxSence);
            aux.voxSence = 7;
            Assert.Equal(0, data.limiterVoxSence[1].voxSence);
        }
    }
}
