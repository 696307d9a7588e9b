using GeneralUI.cls;
using GarlaTia.mode;
using System.Text;

namespace GarlaTia.cls
{
	/// <summary>
	/// Writes AllData to a settings file under the same keys ReadAtlasFile reads; key names and
	/// list order must stay in step with the reader.
	/// </summary>
	public class WriteAtlasFile
	{
		/// <summary>
		/// The device type goes under the "device" key; the reader does not restore it.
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
		/// Each list is built as "a,b,c," and trimmed by one character; an empty array gives an
		/// empty builder, and Substring(0, -1) then throws.
		/// </summary>
		private static void writeZoneData(string fileName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			StringBuilder stringBuilder3 = new StringBuilder();
			StringBuilder stringBuilder4 = new StringBuilder();
			StringBuilder stringBuilder5 = new StringBuilder();
			ZoneData[] zoneDatas = AllData.getInstance().zoneDatas;
			for (int i = 0; i < zoneDatas.Length; i++)
			{
				ZoneData zoneData = zoneDatas[i];
				// Byte plus string concatenates the decimal text, e.g. 12 + "," gives "12,".
				stringBuilder.Append(zoneData.mic_volue + ",");
				stringBuilder2.Append(zoneData.aux_volue + ",");
				stringBuilder3.Append(zoneData.masking_value + ",");
				stringBuilder4.Append(zoneData.master_volume + ",");
				stringBuilder5.Append(zoneData.masking_privcy + ",");
			}
			string text = stringBuilder.ToString().Substring(0, stringBuilder.ToString().Length - 1);
			string text2 = stringBuilder2.ToString().Substring(0, stringBuilder2.ToString().Length - 1);
			string text3 = stringBuilder3.ToString().Substring(0, stringBuilder3.ToString().Length - 1);
			string text4 = stringBuilder4.ToString().Substring(0, stringBuilder4.ToString().Length - 1);
			string text5 = stringBuilder5.ToString().Substring(0, stringBuilder5.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("MicLineVolume", "Data", ref text, fileName);
			WriteFileAtlas.saveDimeIni<string>("AuxVolume", "Data", ref text2, fileName);
			WriteFileAtlas.saveDimeIni<string>("MaskingVolume", "Data", ref text3, fileName);
			WriteFileAtlas.saveDimeIni<string>("MasterVolume", "Data", ref text4, fileName);
			WriteFileAtlas.saveDimeIni<string>("MaskingPrivacy", "Data", ref text5, fileName);
		}

		private static void writeMicAuxEqDb(string fileName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			FrequencyEq[] micFrequencyEqs = AllData.getInstance().micFrequencyEqs;
			for (int i = 0; i < micFrequencyEqs.Length; i++)
			{
				FrequencyEq frequencyEq = micFrequencyEqs[i];
				stringBuilder.Append(frequencyEq.eq + ",");
				stringBuilder2.Append(frequencyEq.frequency + ",");
			}
			string text = stringBuilder.ToString().Substring(0, stringBuilder.ToString().Length - 1);
			string text2 = stringBuilder2.ToString().Substring(0, stringBuilder2.ToString().Length - 1);
			// The eq and frequency lists are built together but saved under separate keys; write
			// order does not matter since the reader looks up each key by name.
			WriteFileAtlas.saveDimeIni<string>("MicFrequency", "Data", ref text2, fileName);
			WriteFileAtlas.saveDimeIni<string>("MicEq", "Data", ref text, fileName);
			// The builders are cleared so the aux lists do not carry the mic values.
			stringBuilder.Clear();
			stringBuilder2.Clear();
			FrequencyEq[] auxFrequencyEqs = AllData.getInstance().auxFrequencyEqs;
			for (int j = 0; j < auxFrequencyEqs.Length; j++)
			{
				FrequencyEq frequencyEq2 = auxFrequencyEqs[j];
				stringBuilder.Append(frequencyEq2.eq + ",");
				stringBuilder2.Append(frequencyEq2.frequency + ",");
			}
			string text3 = stringBuilder.ToString().Substring(0, stringBuilder.ToString().Length - 1);
			string text4 = stringBuilder2.ToString().Substring(0, stringBuilder2.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("AuxEq", "Data", ref text3, fileName);
			WriteFileAtlas.saveDimeIni<string>("AuxFrequency", "Data", ref text4, fileName);
		}

		/// <summary>
		/// Frequencies are written in decimal as UInt16 values, so readHiLowPass can parse them
		/// back with Convert.ToUInt16.
		/// </summary>
		private static void writeHiLowPass(string fileName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			StringBuilder stringBuilder3 = new StringBuilder();
			StringBuilder stringBuilder4 = new StringBuilder();
			HiLowPassAndByPass[] hiLowPasssAndByPass = AllData.getInstance().hiLowPasssAndByPass;
			for (int i = 0; i < hiLowPasssAndByPass.Length; i++)
			{
				HiLowPassAndByPass hiLowPassAndByPass = hiLowPasssAndByPass[i];
				stringBuilder.Append(hiLowPassAndByPass.hiFrequency + ",");
				stringBuilder2.Append(hiLowPassAndByPass.lowFrequency + ",");
				stringBuilder3.Append(hiLowPassAndByPass.hiOnOff + ",");
				stringBuilder4.Append(hiLowPassAndByPass.lowOnOff + ",");
			}
			string text = stringBuilder.ToString().Substring(0, stringBuilder.ToString().Length - 1);
			string text2 = stringBuilder2.ToString().Substring(0, stringBuilder2.ToString().Length - 1);
			string text3 = stringBuilder3.ToString().Substring(0, stringBuilder3.ToString().Length - 1);
			string text4 = stringBuilder4.ToString().Substring(0, stringBuilder4.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("HiFrequency", "Data", ref text, fileName);
			WriteFileAtlas.saveDimeIni<string>("HiOnOff", "Data", ref text3, fileName);
			WriteFileAtlas.saveDimeIni<string>("LowFrequency", "Data", ref text2, fileName);
			WriteFileAtlas.saveDimeIni<string>("LowOnOff", "Data", ref text4, fileName);
		}

		private static void writeMaskingEq(string fileName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			StringBuilder stringBuilder3 = new StringBuilder();
			StringBuilder stringBuilder4 = new StringBuilder();
			MaskingEq[] maskingEqs = AllData.getInstance().maskingEqs;
			for (int i = 0; i < maskingEqs.Length; i++)
			{
				MaskingEq maskingEq = maskingEqs[i];
				stringBuilder.Append(maskingEq.zone1Eq + ",");
				stringBuilder2.Append(maskingEq.zone2Eq + ",");
				stringBuilder3.Append(maskingEq.zone3Eq + ",");
				stringBuilder4.Append(maskingEq.zone4Eq + ",");
			}
			string text = stringBuilder.ToString().Substring(0, stringBuilder.ToString().Length - 1);
			string text2 = stringBuilder2.ToString().Substring(0, stringBuilder2.ToString().Length - 1);
			string text3 = stringBuilder3.ToString().Substring(0, stringBuilder3.ToString().Length - 1);
			string text4 = stringBuilder4.ToString().Substring(0, stringBuilder4.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("MaskingZone1Eq", "Data", ref text, fileName);
			WriteFileAtlas.saveDimeIni<string>("MaskingZone2Eq", "Data", ref text2, fileName);
			WriteFileAtlas.saveDimeIni<string>("MaskingZone3Eq", "Data", ref text3, fileName);
			WriteFileAtlas.saveDimeIni<string>("MaskingZone4Eq", "Data", ref text4, fileName);
		}

		private static void writeSensLimiter(string fileName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			Limiter[] limiterVoxSence = AllData.getInstance().limiterVoxSence;
			for (int i = 0; i < limiterVoxSence.Length; i++)
			{
				Limiter limiter = limiterVoxSence[i];
				stringBuilder.Append(limiter.limiter + ",");
				stringBuilder2.Append(limiter.voxSence + ",");
			}
			// text comes from the vox builder and text2 from the limiter builder, which are
			// swapped back into the right keys below.
			string text = stringBuilder2.ToString().Substring(0, stringBuilder2.ToString().Length - 1);
			string text2 = stringBuilder.ToString().Substring(0, stringBuilder.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("Limiter", "Data", ref text2, fileName);
			WriteFileAtlas.saveDimeIni<string>("VoxSence", "Data", ref text, fileName);
		}

		/// <summary>
		/// Feedback is written as a single value, matching the scalar parse in readFeedBack.
		/// </summary>
		private static void writeFeedBack(string fileName)
		{
			WriteFileAtlas.saveDimeIni<ushort>("Feedback", "Data", ref AllData.getInstance().feedback, fileName);
			WriteFileAtlas.saveDimeIni<byte>("FeedBackOnOff", "Data", ref AllData.getInstance().feedBackOnOff, fileName);
		}

		/// <summary>
		/// Each switch is written as one number; the reader takes element 0 of a split, so a single
		/// value reads back the same.
		/// </summary>
		private static void WriteControl(string fileName)
		{
			string text = AllData.getInstance().lineMicOnoff.ToString();
			string text2 = AllData.getInstance().auxMuteReceiveOnOff.ToString();
			string text3 = AllData.getInstance().phantomOnOff.ToString();
			WriteFileAtlas.saveDimeIni<string>("LineMicOnoff", "Data", ref text, fileName);
			WriteFileAtlas.saveDimeIni<string>("AuxMuteReceiveOnOff", "Data", ref text2, fileName);
			WriteFileAtlas.saveDimeIni<string>("PhantomOnOff", "Data", ref text3, fileName);
		}

		private static void writeByPassNoise(string fileName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < AllData.getInstance().Noise.Length; i++)
			{
				stringBuilder.Append(AllData.getInstance().Noise[i].noise + ",");
			}
			string text = stringBuilder.ToString().Substring(0, stringBuilder.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("MaskingNoise", "Data", ref text, fileName);
		}

		/// <summary>
		/// Day and switch lists come from the same scrs array, so both always have the same length.
		/// </summary>
		private static void writeScr(string fileName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			for (int i = 0; i < AllData.getInstance().scrs.Length; i++)
			{
				stringBuilder.Append(AllData.getInstance().scrs[i].scrDay + ",");
				stringBuilder2.Append(AllData.getInstance().scrs[i].scrOnOff + ",");
			}
			string text = stringBuilder.ToString().Substring(0, stringBuilder.ToString().Length - 1);
			string text2 = stringBuilder2.ToString().Substring(0, stringBuilder2.ToString().Length - 1);
			WriteFileAtlas.saveDimeIni<string>("ScrDay", "Data", ref text, fileName);
			WriteFileAtlas.saveDimeIni<string>("ScrSwitch", "Data", ref text2, fileName);
		}

		/// <summary>
		/// Written as bytes by reference, matching the byte reads in readSHS.
		/// </summary>
		private static void writeSHSEQ(string fileName)
		{
			WriteFileAtlas.saveDimeIni<byte>("MicLine", "Data", ref AllData.getInstance().micLine, fileName);
			WriteFileAtlas.saveDimeIni<byte>("Aux", "Data", ref AllData.getInstance().aux, fileName);
		}
	}
}
