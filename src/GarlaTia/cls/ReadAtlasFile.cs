/*
 * Loads saved settings from a named file into the shared AllData singleton. readFile runs a fixed
 * series of section readers. Each reader asks ReadFileAtlas for one named entry as text, and only
 * if the text is non-empty does it split it on commas and convert each piece into one field of the
 * AllData array element at the same index. A few entries hold a single value instead of a list. An
 * empty result leaves the current AllData values untouched, so a file holding only some entries
 * updates only those fields. The entry names and list layout match what WriteAtlasFile saves.
 */
using GeneralUI.cls;
using GarlaTia.mode;
using System;

namespace GarlaTia.cls
{
	public class ReadAtlasFile
	{
		/// <summary>
		/// The readers run one after another. An exception from Convert or from array indexing in
		/// one reader stops the readers after it, leaving AllData partly updated. The "device"
		/// entry that WriteAtlasFile.writeFile saves is not read back here.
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
		/// Fills five per-zone byte fields of zoneDatas from five comma lists. For example,
		/// "MicLineVolume" = "10,20,30" sets zoneDatas[0], [1] and [2].mic_volue to 10, 20 and 30,
		/// and any later zones keep their values. A list longer than zoneDatas throws
		/// IndexOutOfRangeException. A piece that is not a whole number from 0 to 255 makes
		/// Convert.ToByte throw.
		/// </summary>
		private static void readVolume(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MicLineVolume", fileName);
			// An empty result skips the whole list, so the fields keep their current values
			// instead of being parsed from nothing.
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().zoneDatas[i].mic_volue = 
                        Convert.ToByte(values[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "AuxVolume", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().zoneDatas[i].aux_volue = Convert.ToByte(values[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MaskingVolume", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().zoneDatas[i].masking_value = Convert.ToByte(values[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MaskingPrivacy", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().zoneDatas[i].masking_privcy = Convert.ToByte(values[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MasterVolume", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().zoneDatas[i].master_volume = Convert.ToByte(values[i]);
				}
			}
		}

		/// <summary>
		/// Reads the "Prvacy" entry into the same masking_privcy field that readVolume fills from
		/// "MaskingPrivacy".
		/// </summary>
		private static void readPrivacy(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "Prvacy", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().zoneDatas[i].masking_privcy = Convert.ToByte(values[i]);
				}
			}
		}

		/// <summary>
		/// Frequencies are parsed with Convert.ToUInt16 (0 to 65535) and eq values with
		/// Convert.ToByte. Each comes from its own list, so they pair only by position. For
		/// example, MicFrequency "100,1000" with MicEq "12,8" gives element 0 the values 100 and
		/// 12, and element 1 the values 1000 and 8.
		/// </summary>
		private static void readMicAuxEq(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MicFrequency", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().micFrequencyEqs[i].frequency = Convert.ToUInt16(values[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MicEq", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().micFrequencyEqs[i].eq = Convert.ToByte(values[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "AuxFrequency", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().auxFrequencyEqs[i].frequency = Convert.ToUInt16(values[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "AuxEq", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().auxFrequencyEqs[i].eq = Convert.ToByte(values[i]);
				}
			}
		}

		/// <summary>
		/// Each of the four lists fills one zoneNEq field across maskingEqs, so element i collects
		/// its four values from position i of each list.
		/// </summary>
		private static void readMaskingEq(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MaskingZone1Eq", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().maskingEqs[i].zone1Eq = Convert.ToByte(values[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MaskingZone2Eq", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().maskingEqs[i].zone2Eq = Convert.ToByte(values[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MaskingZone3Eq", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().maskingEqs[i].zone3Eq = Convert.ToByte(values[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MaskingZone4Eq", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().maskingEqs[i].zone4Eq = Convert.ToByte(values[i]);
				}
			}
		}

		/// <summary>
		/// Both cut-off frequencies are parsed as UInt16 and both on/off flags as bytes. Each list
		/// updates one field across hiLowPasssAndByPass, indexed by position.
		/// </summary>
		private static void readHiLowPass(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "HiFrequency", fileName);
			// This entry, like the two on/off entries, also skips a null result, not just an empty
			// one.
			if (text != null && !text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().hiLowPasssAndByPass[i].hiFrequency = Convert.ToUInt16(values[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "LowFrequency", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().hiLowPasssAndByPass[i].lowFrequency = Convert.ToUInt16(values[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "HiOnOff", fileName);
			if (text != null && !text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().hiLowPasssAndByPass[i].hiOnOff = Convert.ToByte(values[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "LowOnOff", fileName);
			if (text != null && !text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().hiLowPasssAndByPass[i].lowOnOff = Convert.ToByte(values[i]);
				}
			}
		}

		/// <summary>
		/// The two lists fill limiter and voxSence by position in limiterVoxSence. They are parsed
		/// separately, so lists of different lengths update different numbers of elements.
		/// </summary>
		private static void readSenceLimiter(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "Limiter", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().limiterVoxSence[i].limiter = Convert.ToByte(values[i]);
				}
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "VoxSence", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().limiterVoxSence[i].voxSence = Convert.ToByte(values[i]);
				}
			}
		}

		/// <summary>
		/// Unlike the list readers, these entries are single numbers converted whole: "Feedback" as
		/// UInt16 and "FeedBackOnOff" as a byte. Text containing a comma would make the conversion
		/// throw.
		/// </summary>
		private static void readFeedBack(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "Feedback", fileName);
			if (!text.Equals(""))
			{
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
		/// Only the first comma piece of each entry is used, so "1,0" sets lineMicOnoff to 1 and
		/// ignores the rest. WriteControl saves a single number, so the split normally yields one
		/// piece.
		/// </summary>
		private static void readControl(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "LineMicOnoff", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				AllData.getInstance().lineMicOnoff = Convert.ToByte(values[0]);
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "AuxMuteReceiveOnOff", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				AllData.getInstance().auxMuteReceiveOnOff = Convert.ToByte(values[0]);
			}
			text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "PhantomOnOff", fileName);
			if (!text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				AllData.getInstance().phantomOnOff = Convert.ToByte(values[0]);
			}
		}

		/// <summary>
		/// Reads only the "MaskingNoise" list, into the noise field of each Noise element by
		/// position.
		/// </summary>
		private static void readByPassEqNoise(string fileName)
		{
			string text = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "MaskingNoise", fileName);
			if (text != null && !text.Equals(""))
			{
				string[] values = text.Split(new char[]
				{
					','
				});
				for (int i = 0; i < values.Length; i++)
				{
					AllData.getInstance().Noise[i].noise = Convert.ToByte(values[i]);
				}
			}
		}

		/// <summary>
		/// Both entries are fetched before any check. The switches are applied only inside the
		/// ScrDay branch, so a file with switches but an empty ScrDay leaves both fields unchanged.
		/// </summary>
		private static void readScrs(string fileName)
		{
			string text = "";
			string switchText = "";
			ReadFileAtlas.getInstance().readDimeData<string>(ref text, "ScrDay", fileName);
			ReadFileAtlas.getInstance().readDimeData<string>(ref switchText, "ScrSwitch", fileName);
			if (text != null && !text.Equals(""))
			{
				string[] days = text.Split(new char[]
				{
					','
				});
				// If "ScrSwitch" is absent, switchText stays "" and the switches are left as they
				// are.
				string[] switches = switchText.Split(new char[]
				{
					','
				});
				// Days and switches are looped over separately, so each list updates only as many
				// scrs elements as it has pieces.
				for (int i = 0; i < days.Length; i++)
				{
					AllData.getInstance().scrs[i].scrDay = Convert.ToByte(days[i]);
				}
				if (!switchText.Equals(""))
				{
					for (int i = 0; i < switches.Length; i++)
					{
						AllData.getInstance().scrs[i].scrOnOff = Convert.ToByte(switches[i]);
					}
				}
			}
		}

		/// <summary>
		/// Passing the singleton's micLine and aux fields by ref lets readDimeData store the bytes
		/// into them directly, with no text split or empty check as in the other readers.
		/// </summary>
		private static void readSHS(string fileName)
		{
			ReadFileAtlas.getInstance().readDimeData<byte>(ref AllData.getInstance().micLine, "MicLine", fileName);
			ReadFileAtlas.getInstance().readDimeData<byte>(ref AllData.getInstance().aux, "Aux", fileName);
		}
	}
}
