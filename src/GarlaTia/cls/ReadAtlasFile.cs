using GeneralUI.cls;
using GarlaTia.mode;
using System;

namespace GarlaTia.cls
{
	/// <summary>
	/// Loads a settings file into the shared AllData instance, one section per key, each stored as
	/// a comma-separated list of numbers.
	/// </summary>
	public class ReadAtlasFile
	{
		/// <summary>
		/// Keys that are missing or empty leave the current values in AllData untouched, so a
		/// partial file only overwrites what it holds.
		/// </summary>
		public static void readFile(string fileName)
		{
			ReadAtlasFile.readVolume(fileName);
			ReadAtlasFile.readMicAuxEq(fileName);
			ReadAtlasFile.readMaskingEq(fileName);
			ReadAtlasFile.readHiLowPass(fileName);
			ReadAtlasFile.readSenceLimiter(fileName);
			ReadAtlasFile.readFeedBack(fileName);
			ReadAtlasFile.readControl(fileName);
			ReadAtlasFile.readByPassEqNoise(fileName);
			ReadAtlasFile.readScrs(fileName);
			ReadAtlasFile.readSHS(fileName);
		}

		/// <summary>
		/// Each list is indexed by zone: element i goes to zoneDatas[i], so a list longer than
		/// zoneDatas throws IndexOutOfRangeException.
		/// </summary>
		private static void readVolume(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MicLineVolume", fileName);
			// Convert.ToByte throws FormatException on a non-numeric entry and OverflowException
			// outside 0..255, which aborts the rest of the load.
			if (!text.Equals(""))
			{
				string[] array = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < array.Length; i++)
				{
					AllData.getInstance().zoneDatas[i].mic_volue = 
                        Convert.ToByte(array[i]);
				}
			}
			// text is reset before each read so an absent key cannot leave the previous section's
			// list behind.
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "AuxVolume", fileName);
			if (!text.Equals(""))
			{
				string[] array2 = text.Split(new char[]
				{
					','
				});
				for (int j = 0; j < array2.Length; j++)
				{
					AllData.getInstance().zoneDatas[j].aux_volue = Convert.ToByte(array2[j]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MaskingVolume", fileName);
			if (!text.Equals(""))
			{
				string[] array3 = text.Split(new char[]
				{
					','
				});
				for (int k = 0; k < array3.Length; k++)
				{
					AllData.getInstance().zoneDatas[k].masking_value = Convert.ToByte(array3[k]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MaskingPrivacy", fileName);
			if (!text.Equals(""))
			{
				string[] array4 = text.Split(new char[]
				{
					','
				});
				for (int l = 0; l < array4.Length; l++)
				{
					AllData.getInstance().zoneDatas[l].masking_privcy = Convert.ToByte(array4[l]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MasterVolume", fileName);
			if (!text.Equals(""))
			{
				string[] array5 = text.Split(new char[]
				{
					','
				});
				for (int m = 0; m < array5.Length; m++)
				{
					AllData.getInstance().zoneDatas[m].master_volume = Convert.ToByte(array5[m]);
				}
			}
		}

		/// <summary>
		/// Reads an older "Prvacy" key into masking_privcy; readFile does not call it.
		/// </summary>
		private static void readPrivacy(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "Prvacy", fileName);
			if (!text.Equals(""))
			{
				string[] array = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < array.Length; i++)
				{
					AllData.getInstance().zoneDatas[i].masking_privcy = Convert.ToByte(array[i]);
				}
			}
		}

		/// <summary>
		/// Each list maps one entry per band onto micFrequencyEqs or auxFrequencyEqs by position,
		/// matching the order the writer used.
		/// </summary>
		private static void readMicAuxEq(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MicFrequency", fileName);
			if (!text.Equals(""))
			{
				string[] array = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < array.Length; i++)
				{
					AllData.getInstance().micFrequencyEqs[i].frequency = Convert.ToUInt16(array[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MicEq", fileName);
			if (!text.Equals(""))
			{
				string[] array2 = text.Split(new char[]
				{
					','
				});
				for (int j = 0; j < array2.Length; j++)
				{
					AllData.getInstance().micFrequencyEqs[j].eq = Convert.ToByte(array2[j]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "AuxFrequency", fileName);
			if (!text.Equals(""))
			{
				string[] array3 = text.Split(new char[]
				{
					','
				});
				for (int k = 0; k < array3.Length; k++)
				{
					AllData.getInstance().auxFrequencyEqs[k].frequency = Convert.ToUInt16(array3[k]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "AuxEq", fileName);
			if (!text.Equals(""))
			{
				string[] array4 = text.Split(new char[]
				{
					','
				});
				for (int l = 0; l < array4.Length; l++)
				{
					AllData.getInstance().auxFrequencyEqs[l].eq = Convert.ToByte(array4[l]);
				}
			}
		}

		/// <summary>
		/// One key per masking zone, each holding a value per band: "MaskingZone2Eq" = "3,5,7" sets
		/// maskingEqs[0..2].zone2Eq.
		/// </summary>
		private static void readMaskingEq(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MaskingZone1Eq", fileName);
			if (!text.Equals(""))
			{
				string[] array = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < array.Length; i++)
				{
					AllData.getInstance().maskingEqs[i].zone1Eq = Convert.ToByte(array[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MaskingZone2Eq", fileName);
			if (!text.Equals(""))
			{
				string[] array2 = text.Split(new char[]
				{
					','
				});
				for (int j = 0; j < array2.Length; j++)
				{
					AllData.getInstance().maskingEqs[j].zone2Eq = Convert.ToByte(array2[j]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MaskingZone3Eq", fileName);
			if (!text.Equals(""))
			{
				string[] array3 = text.Split(new char[]
				{
					','
				});
				for (int k = 0; k < array3.Length; k++)
				{
					AllData.getInstance().maskingEqs[k].zone3Eq = Convert.ToByte(array3[k]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MaskingZone4Eq", fileName);
			if (!text.Equals(""))
			{
				string[] array4 = text.Split(new char[]
				{
					','
				});
				for (int l = 0; l < array4.Length; l++)
				{
					AllData.getInstance().maskingEqs[l].zone4Eq = Convert.ToByte(array4[l]);
				}
			}
		}

		/// <summary>
		/// Frequencies are read as UInt16, so values up to 65535 fit; the on/off flags are bytes.
		/// </summary>
		private static void readHiLowPass(string fileName)
		{
			string text = "";
			string text2 = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "HiFrequency", fileName);
			if (text != null && !text.Equals(""))
			{
				string[] array = text.Split(new char[]
				{
					','
				});
				// The result of this split is discarded.
				text2.Split(new char[]
				{
					','
				});
				for (int i = 0; i < array.Length; i++)
				{
					AllData.getInstance().hiLowPasssAndByPass[i].hiFrequency = Convert.ToUInt16(array[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "LowFrequency", fileName);
			if (!text.Equals(""))
			{
				string[] array2 = text.Split(new char[]
				{
					','
				});
				for (int j = 0; j < array2.Length; j++)
				{
					AllData.getInstance().hiLowPasssAndByPass[j].lowFrequency = Convert.ToUInt16(array2[j]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "HiOnOff", fileName);
			if (text != null && !text.Equals(""))
			{
				string[] array3 = text.Split(new char[]
				{
					','
				});
				for (int k = 0; k < array3.Length; k++)
				{
					AllData.getInstance().hiLowPasssAndByPass[k].hiOnOff = Convert.ToByte(array3[k]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "LowOnOff", fileName);
			if (text != null && !text.Equals(""))
			{
				string[] array4 = text.Split(new char[]
				{
					','
				});
				for (int l = 0; l < array4.Length; l++)
				{
					AllData.getInstance().hiLowPasssAndByPass[l].lowOnOff = Convert.ToByte(array4[l]);
				}
			}
		}

		private static void readSenceLimiter(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "Limiter", fileName);
			if (!text.Equals(""))
			{
				string[] array = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < array.Length; i++)
				{
					AllData.getInstance().limiterVoxSence[i].limiter = Convert.ToByte(array[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "VoxSence", fileName);
			if (!text.Equals(""))
			{
				string[] array2 = text.Split(new char[]
				{
					','
				});
				for (int j = 0; j < array2.Length; j++)
				{
					AllData.getInstance().limiterVoxSence[j].voxSence = Convert.ToByte(array2[j]);
				}
			}
		}

		private static void readFeedBack(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "Feedback", fileName);
			if (!text.Equals(""))
			{
				// Feedback is a single value, not a list; a comma in it makes Convert.ToUInt16
				// throw.
				AllData.getInstance().feedback = Convert.ToUInt16(text);
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "FeedBackOnOff", fileName);
			if (!text.Equals(""))
			{
				AllData.getInstance().feedBackOnOff = Convert.ToByte(text);
			}
		}

		/// <summary>
		/// These switches are stored as lists but only the first entry is used; extra entries are
		/// ignored.
		/// </summary>
		private static void readControl(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "LineMicOnoff", fileName);
			if (!text.Equals(""))
			{
				string[] array = text.Split(new char[]
				{
					','
				});
				AllData.getInstance().lineMicOnoff = Convert.ToByte(array[0]);
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "AuxMuteReceiveOnOff", fileName);
			if (!text.Equals(""))
			{
				string[] array2 = text.Split(new char[]
				{
					','
				});
				AllData.getInstance().auxMuteReceiveOnOff = Convert.ToByte(array2[0]);
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "PhantomOnOff", fileName);
			if (!text.Equals(""))
			{
				string[] array3 = text.Split(new char[]
				{
					','
				});
				AllData.getInstance().phantomOnOff = Convert.ToByte(array3[0]);
			}
		}

		private static void readByPassEqNoise(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MaskingNoise", fileName);
			if (text != null && !text.Equals(""))
			{
				string[] array = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < array.Length; i++)
				{
					AllData.getInstance().Noise[i].noise = Convert.ToByte(array[i]);
				}
			}
		}

		/// <summary>
		/// Both keys are read first because the switch list is only applied when the day list is
		/// present.
		/// </summary>
		private static void readScrs(string fileName)
		{
			string text = "";
			string text2 = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "ScrDay", fileName);
			ReadFileAtlas.getInstance().readDimeData<string>(ref text2, "ScrSwitch", fileName);
			if (text != null && !text.Equals(""))
			{
				string[] array = text.Split(new char[]
				{
					','
				});
				// If "ScrSwitch" is absent, text2 stays "" and the switches are left as they are.
				string[] array2 = text2.Split(new char[]
				{
					','
				});
				for (int i = 0; i < array.Length; i++)
				{
					AllData.getInstance().scrs[i].scrDay = Convert.ToByte(array[i]);
				}
				if (!text2.Equals(""))
				{
					for (int j = 0; j < array2.Length; j++)
					{
						AllData.getInstance().scrs[j].scrOnOff = Convert.ToByte(array2[j]);
					}
				}
			}
		}

		/// <summary>
		/// These are read straight into the AllData fields by reference, with no empty check in
		/// this method.
		/// </summary>
		private static void readSHS(string fileName)
		{
			ReadFileAtlas.getInstance().readDimeData<byte>(ref AllData.getInstance().micLine, "MicLine", fileName);
			ReadFileAtlas.getInstance().readDimeData<byte>(ref AllData.getInstance().aux, "Aux", fileName);
		}
	}
}
