/*
 * Saves the current AllData settings to a named file as the entries ReadAtlasFile reads back.
 * writeFile first saves the given deviceType under "device", then runs one writer per section.
 * Each list writer walks an AllData array once and joins one field from every element into a comma
 * list. It then saves that list with WriteFileAtlas.saveDimeIni under a fixed name together with
 * "Data". Single values are saved directly. Every list writer needs a non-empty array, because on
 * an empty one the trailing-comma trim calls Substring(0, -1), which throws
 * ArgumentOutOfRangeException.
 */
using GeneralUI.cls;
using GarlaTia.mode;
using System.Text;

namespace GarlaTia.cls
{
	public class WriteAtlasFile
	{
		/// <summary>
		/// deviceType is the only value not taken from AllData. The writers run in sequence, so an
		/// exception in one leaves the entries of the later writers unsaved by this call.
		/// </summary>
		public static void writeFile(string fileName, byte deviceType)
		{
			WriteFileAtlas.saveDimeIni<byte>("device", "Data", ref deviceType, fileName);
			WriteAtlasFile.writeZoneData(fileName);
			WriteAtlasFile.writeMicAuxEqDb(fileName);
			WriteAtlasFile.writeHiLowPass(fileName);
			WriteAtlasFile.writeMaskingEq(fileName);
			WriteAtlasFile.writeSensLimiter(fileName);
			WriteAtlasFile.writeFeedBack(fileName);
			WriteAtlasFile.WriteControl(fileName);
			WriteAtlasFile.writeByPassNoise(fileName);
			WriteAtlasFile.writeScr(fileName);
			WriteAtlasFile.writeSHSEQ(fileName);
		}

		/// <summary>
		/// All five lists are built in one pass over zoneDatas, so position i in every list belongs
		/// to zone i. For example, mic_volue values 10, 20 and 30 build "10,20,30,", which the trim
		/// turns into "10,20,30", the form readVolume splits back.
		/// </summary>
		private static void writeZoneData(string fileName)
		{
			StringBuilder micVolumes = new StringBuilder();
			StringBuilder auxVolumes = new StringBuilder();
			StringBuilder maskingVolumes = new StringBuilder();
			StringBuilder masterVolumes = new StringBuilder();
			StringBuilder privacies = new StringBuilder();
			ZoneData[] zoneDatas = AllData.getInstance().zoneDatas;
			for (int i = 0; i < zoneDatas.Length; i++)
			{
				ZoneData zoneData = zoneDatas[i];
				micVolumes.Append(zoneData.mic_volue + ",");
				auxVolumes.Append(zoneData.aux_volue + ",");
				maskingVolumes.Append(zoneData.masking_value + ",");
				masterVolumes.Append(zoneData.master_volume + ",");
				privacies.Append(zoneData.masking_privcy + ",");
			}
			// Each element appends its value followed by a comma, so dropping the last character
			// removes the one trailing comma.
			string micVolumeText = micVolumes.ToString().Substring(0, micVolumes.ToString().Length - 1);
			string auxVolumeText = auxVolumes.ToString().Substring(0, auxVolumes.ToString().Length - 1);
			string maskingVolumeText = maskingVolumes.ToString().Substring(0, maskingVolumes.ToString().Length - 1);
			string masterVolumeText = masterVolumes.ToString().Substring(0, masterVolumes.ToString().Length - 1);
			string privacyText = privacies.ToString().Substring(0, privacies.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("MicLineVolume", "Data", ref micVolumeText, fileName);
			WriteFileAtlas.saveDimeIni<string>("AuxVolume", "Data", ref auxVolumeText, fileName);
			WriteFileAtlas.saveDimeIni<string>("MaskingVolume", "Data", ref maskingVolumeText, fileName);
			WriteFileAtlas.saveDimeIni<string>("MasterVolume", "Data", ref masterVolumeText, fileName);
			// masking_privcy is saved as "MaskingPrivacy", the name readVolume reads it from.
			WriteFileAtlas.saveDimeIni<string>("MaskingPrivacy", "Data", ref privacyText, fileName);
		}

		/// <summary>
		/// The mic and aux lists are built in turn with the same two builders, and each pair is
		/// saved before the builders are reused.
		/// </summary>
		private static void writeMicAuxEqDb(string fileName)
		{
			StringBuilder eqs = new StringBuilder();
			StringBuilder frequencies = new StringBuilder();
			FrequencyEq[] micFrequencyEqs = AllData.getInstance().micFrequencyEqs;
			for (int i = 0; i < micFrequencyEqs.Length; i++)
			{
				FrequencyEq micFrequencyEq = micFrequencyEqs[i];
				eqs.Append(micFrequencyEq.eq + ",");
				frequencies.Append(micFrequencyEq.frequency + ",");
			}
			string micEqText = eqs.ToString().Substring(0, eqs.ToString().Length - 1);
			string micFrequencyText = frequencies.ToString().Substring(0, frequencies.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("MicFrequency", "Data", ref micFrequencyText, fileName);
			WriteFileAtlas.saveDimeIni<string>("MicEq", "Data", ref micEqText, fileName);
			// Without clearing, the aux lists would start with every mic value, and readMicAuxEq
			// would then load mic values into the first aux elements.
			eqs.Clear();
			frequencies.Clear();
			FrequencyEq[] auxFrequencyEqs = AllData.getInstance().auxFrequencyEqs;
			for (int j = 0; j < auxFrequencyEqs.Length; j++)
			{
				FrequencyEq auxFrequencyEq = auxFrequencyEqs[j];
				eqs.Append(auxFrequencyEq.eq + ",");
				frequencies.Append(auxFrequencyEq.frequency + ",");
			}
			string auxEqText = eqs.ToString().Substring(0, eqs.ToString().Length - 1);
			string auxFrequencyText = frequencies.ToString().Substring(0, frequencies.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("AuxEq", "Data", ref auxEqText, fileName);
			WriteFileAtlas.saveDimeIni<string>("AuxFrequency", "Data", ref auxFrequencyText, fileName);
		}

		/// <summary>
		/// Four lists are built in one pass, so element i supplies position i of each. They are
		/// saved in a different order from the one readHiLowPass reads them in, which has no effect
		/// because each entry is saved and fetched by its own name.
		/// </summary>
		private static void writeHiLowPass(string fileName)
		{
			StringBuilder hiFrequencies = new StringBuilder();
			StringBuilder lowFrequencies = new StringBuilder();
			StringBuilder hiOnOffs = new StringBuilder();
			StringBuilder lowOnOffs = new StringBuilder();
			HiLowPassAndByPass[] hiLowPasssAndByPass = AllData.getInstance().hiLowPasssAndByPass;
			for (int i = 0; i < hiLowPasssAndByPass.Length; i++)
			{
				HiLowPassAndByPass hiLowPassAndByPass = hiLowPasssAndByPass[i];
				hiFrequencies.Append(hiLowPassAndByPass.hiFrequency + ",");
				lowFrequencies.Append(hiLowPassAndByPass.lowFrequency + ",");
				hiOnOffs.Append(hiLowPassAndByPass.hiOnOff + ",");
				lowOnOffs.Append(hiLowPassAndByPass.lowOnOff + ",");
			}
			string hiFrequencyText = hiFrequencies.ToString().Substring(0, hiFrequencies.ToString().Length - 1);
			string lowFrequencyText = lowFrequencies.ToString().Substring(0, lowFrequencies.ToString().Length - 1);
			string hiOnOffText = hiOnOffs.ToString().Substring(0, hiOnOffs.ToString().Length - 1);
			string lowOnOffText = lowOnOffs.ToString().Substring(0, lowOnOffs.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("HiFrequency", "Data", ref hiFrequencyText, fileName);
			WriteFileAtlas.saveDimeIni<string>("HiOnOff", "Data", ref hiOnOffText, fileName);
			WriteFileAtlas.saveDimeIni<string>("LowFrequency", "Data", ref lowFrequencyText, fileName);
			WriteFileAtlas.saveDimeIni<string>("LowOnOff", "Data", ref lowOnOffText, fileName);
		}

		/// <summary>
		/// Element i of maskingEqs supplies position i of all four zone lists, matching how
		/// readMaskingEq spreads them back.
		/// </summary>
		private static void writeMaskingEq(string fileName)
		{
			StringBuilder zone1Eqs = new StringBuilder();
			StringBuilder zone2Eqs = new StringBuilder();
			StringBuilder zone3Eqs = new StringBuilder();
			StringBuilder zone4Eqs = new StringBuilder();
			MaskingEq[] maskingEqs = AllData.getInstance().maskingEqs;
			for (int i = 0; i < maskingEqs.Length; i++)
			{
				MaskingEq maskingEq = maskingEqs[i];
				zone1Eqs.Append(maskingEq.zone1Eq + ",");
				zone2Eqs.Append(maskingEq.zone2Eq + ",");
				zone3Eqs.Append(maskingEq.zone3Eq + ",");
				zone4Eqs.Append(maskingEq.zone4Eq + ",");
			}
			string zone1EqText = zone1Eqs.ToString().Substring(0, zone1Eqs.ToString().Length - 1);
			string zone2EqText = zone2Eqs.ToString().Substring(0, zone2Eqs.ToString().Length - 1);
			string zone3EqText = zone3Eqs.ToString().Substring(0, zone3Eqs.ToString().Length - 1);
			string zone4EqText = zone4Eqs.ToString().Substring(0, zone4Eqs.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("MaskingZone1Eq", "Data", ref zone1EqText, fileName);
			WriteFileAtlas.saveDimeIni<string>("MaskingZone2Eq", "Data", ref zone2EqText, fileName);
			WriteFileAtlas.saveDimeIni<string>("MaskingZone3Eq", "Data", ref zone3EqText, fileName);
			WriteFileAtlas.saveDimeIni<string>("MaskingZone4Eq", "Data", ref zone4EqText, fileName);
		}

		/// <summary>
		/// The two lists are built together, so limiter and voxSence values for one element share a
		/// position even though they are saved as separate entries.
		/// </summary>
		private static void writeSensLimiter(string fileName)
		{
			StringBuilder limiters = new StringBuilder();
			StringBuilder voxSences = new StringBuilder();
			Limiter[] limiterVoxSence = AllData.getInstance().limiterVoxSence;
			for (int i = 0; i < limiterVoxSence.Length; i++)
			{
				Limiter limiter = limiterVoxSence[i];
				limiters.Append(limiter.limiter + ",");
				voxSences.Append(limiter.voxSence + ",");
			}
			string voxSenceText = voxSences.ToString().Substring(0, voxSences.ToString().Length - 1);
			string limiterText = limiters.ToString().Substring(0, limiters.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("Limiter", "Data", ref limiterText, fileName);
			WriteFileAtlas.saveDimeIni<string>("VoxSence", "Data", ref voxSenceText, fileName);
		}

		/// <summary>
		/// Both fields are saved by ref as plain numbers without building text. This is the form
		/// readFeedBack converts whole.
		/// </summary>
		private static void writeFeedBack(string fileName)
		{
			WriteFileAtlas.saveDimeIni<ushort>("Feedback", "Data", ref AllData.getInstance().feedback, fileName);
			WriteFileAtlas.saveDimeIni<byte>("FeedBackOnOff", "Data", ref AllData.getInstance().feedBackOnOff, fileName);
		}

		/// <summary>
		/// Each flag is saved as one number with no comma, which is why readControl only needs the
		/// first piece after splitting.
		/// </summary>
		private static void WriteControl(string fileName)
		{
			string lineMicText = AllData.getInstance().lineMicOnoff.ToString();
			string auxMuteReceiveText = AllData.getInstance().auxMuteReceiveOnOff.ToString();
			string phantomText = AllData.getInstance().phantomOnOff.ToString();
			WriteFileAtlas.saveDimeIni<string>("LineMicOnoff", "Data", ref lineMicText, fileName);
			WriteFileAtlas.saveDimeIni<string>("AuxMuteReceiveOnOff", "Data", ref auxMuteReceiveText, fileName);
			WriteFileAtlas.saveDimeIni<string>("PhantomOnOff", "Data", ref phantomText, fileName);
		}

		/// <summary>
		/// The list holds one noise value per Noise element, in the same comma format as the other
		/// list writers.
		/// </summary>
		private static void writeByPassNoise(string fileName)
		{
			StringBuilder noises = new StringBuilder();
			for (int i = 0; i < AllData.getInstance().Noise.Length; i++)
			{
				noises.Append(AllData.getInstance().Noise[i].noise + ",");
			}
			string noiseText = noises.ToString().Substring(0, noises.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("MaskingNoise", "Data", ref noiseText, fileName);
		}

		/// <summary>
		/// The day and switch of each scrs element go to the same position in their two lists, so
		/// readScrs can pair them again by index.
		/// </summary>
		private static void writeScr(string fileName)
		{
			StringBuilder days = new StringBuilder();
			StringBuilder switches = new StringBuilder();
			for (int i = 0; i < AllData.getInstance().scrs.Length; i++)
			{
				days.Append(AllData.getInstance().scrs[i].scrDay + ",");
				switches.Append(AllData.getInstance().scrs[i].scrOnOff + ",");
			}
			string dayText = days.ToString().Substring(0, days.ToString().Length - 1);
			string switchText = switches.ToString().Substring(0, switches.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("ScrDay", "Data", ref dayText, fileName);
			WriteFileAtlas.saveDimeIni<string>("ScrSwitch", "Data", ref switchText, fileName);
		}

		/// <summary>
		/// The two single bytes are saved by ref under "MicLine" and "Aux", the names readSHS reads
		/// straight back into the same fields.
		/// </summary>
		private static void writeSHSEQ(string fileName)
		{
			WriteFileAtlas.saveDimeIni<byte>("MicLine", "Data", ref AllData.getInstance().micLine, fileName);
			WriteFileAtlas.saveDimeIni<byte>("Aux", "Data", ref AllData.getInstance().aux, fileName);
		}
	}
}
