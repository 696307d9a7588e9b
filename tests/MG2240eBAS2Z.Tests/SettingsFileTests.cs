/*
 * Checks loading of settings files into the shared AllData (the factory file, a file just saved
 * from AllData, and a partial file) and the saving of mixer levels. The first two read tests first
 * set the checked fields away from the expected values, so a field the read skips fails.
 */
using System;
using System.IO;
using GarlaTia.cls;
using GarlaTia.viewmode;
using Xunit;

namespace MG2240eBAS2Z.Tests
{
    public class SettingsFileTests : SavedFile
    {
        [Fact]
        public void FactoryFileIsLoadedAtStartAndReset()
        {
            data.zoneDatas[2].master_volume = 5;
            data.micFrequencyEqs[4].frequency = 3;
            data.hiLowPasssAndByPass[5].lowFrequency = 100;
            data.scrs[3].scrDay = 1;
            data.feedback = 200;

            // Loads the factory file from the files folder under the test's base directory. Each
            // asserted field was set to a different value above.
            ReadAtlasFile.readFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "files", "default_file_admin.Z4HDM"));

            Assert.Equal(80, data.zoneDatas[2].master_volume);
            Assert.Equal(226, data.micFrequencyEqs[4].frequency);
            Assert.Equal(366, data.hiLowPasssAndByPass[5].lowFrequency);
            Assert.Equal(7, data.scrs[3].scrDay);
            Assert.Equal(36, data.feedback);
        }

        [Fact]
        public void SavedFileOpensWithTheSameValues()
        {
            data.zoneDatas[1].aux_volue = 33;
            data.maskingEqs[19].zone4Eq = 12;
            data.limiterVoxSence[1].limiter = 41;
            data.phantomOnOff = 1;
            data.micFrequencyEqs[0].frequency = 292;
            data.auxFrequencyEqs[4].frequency = 366;
            // Saved writes the file as a side effect, and readFile needs that file below. Its
            // device entry is the 2 that Saved passes to writeFile.
            Assert.Equal("2", Saved("device"));
            // Zeroed so that only the read can bring the values back.
            data.zoneDatas[1].aux_volue = 0;
            data.maskingEqs[19].zone4Eq = 0;
            data.limiterVoxSence[1].limiter = 0;
            data.phantomOnOff = 0;
            data.micFrequencyEqs[0].frequency = 0;
            data.auxFrequencyEqs[4].frequency = 0;

            ReadAtlasFile.readFile(file);

            Assert.Equal(33, data.zoneDatas[1].aux_volue);
            Assert.Equal(12, data.maskingEqs[19].zone4Eq);
            Assert.Equal(41, data.limiterVoxSence[1].limiter);
            Assert.Equal(1, data.phantomOnOff);
            Assert.Equal(292, data.micFrequencyEqs[0].frequency);
            Assert.Equal(366, data.auxFrequencyEqs[4].frequency);
        }

        [Fact]
        public void KeysMissingFromAFileStayUnchanged()
        {
            data.hiLowPasssAndByPass[0].hiOnOff = 1;
            data.hiLowPasssAndByPass[0].lowOnOff = 1;
            data.scrs[0].scrOnOff = 1;
            // Only three keys are present, so the other fields keep the 1 set above, and
            // LowFrequency's single value lands on entry 0.
            File.WriteAllText(file, "[Data]\nLowFrequency=200\nScrDay=9\nMicLine=4\n");

            ReadAtlasFile.readFile(file);

            Assert.Equal(200, data.hiLowPasssAndByPass[0].lowFrequency);
            Assert.Equal(1, data.hiLowPasssAndByPass[0].hiOnOff);
            Assert.Equal(1, data.hiLowPasssAndByPass[0].lowOnOff);
            Assert.Equal(9, data.scrs[0].scrDay);
            Assert.Equal(1, data.scrs[0].scrOnOff);
            Assert.Equal(4, data.micLine);
        }

        [Fact]
        public void MixerLevelsAreSaved()
        {
            MixerLevelModeView mixer = new MixerLevelModeView();
            // Zone 3 of each mixer list is expected at index 2.
            mixer.masterZone3 = 71;
            mixer.maskingZone3 = 22;
            mixer.privacyZone3 = 9;

            Assert.Equal("71", Saved("MasterVolume", 2));
            Assert.Equal("22", Saved("MaskingVolume", 2));
            Assert.Equal("9", Saved("MaskingPrivacy", 2));
        }
    }
}
