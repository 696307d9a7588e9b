/*
 * Holds the device settings as one shared object made of fixed-size arrays of small, field-only
 * setting classes, plus a few loose switch and level values. Callers reach it only through
 * getInstance, which creates it on first use and then keeps handing back that same object. The
 * private constructor fills every array slot, so each element can be read or written straight away
 * without a null check.
 */
using System;

namespace GarlaTia.mode
{
    public class AllData
    {
        /// <summary>
        /// Wraps the private noise array; a set replaces the whole array, so slots in the new array
        /// are not filled by the constructor.
        /// </summary>
        public MaskingNoise[] Noise { get => noise; set => noise = value; }

        /// <summary>
        /// Four zones, matching the four per-zone fields in each MaskingEq.
        /// </summary>
        public ZoneData[] zoneDatas = new ZoneData[4];
        public FrequencyEq[] micFrequencyEqs = new FrequencyEq[5];
        public FrequencyEq[] auxFrequencyEqs = new FrequencyEq[5];
        public HiLowPassAndByPass[] hiLowPasssAndByPass = new HiLowPassAndByPass[6];
        public MaskingEq[] maskingEqs = new MaskingEq[20];
        public Limiter[] limiterVoxSence = new Limiter[2];
        public Scr[] scrs = new Scr[4];
        MaskingNoise[] noise = new MaskingNoise[4];
        /// <summary>
        /// Default name reported until a project name is assigned.
        /// </summary>
        public string fileName = "Blank Project";

        // feedback and others on off
        public byte feedBackOnOff;
        public UInt16 feedback;
        public byte lineMicOnoff;
        public byte auxMuteReceiveOnOff;
        public byte phantomOnOff;
        public byte micLine;
        public byte aux;

        private static AllData m_AllData;
        /// <summary>
        /// Private, so getInstance is the only way to create the object; each loop puts a new
        /// object in every slot of its array.
        /// </summary>
        private AllData()
        {
            for (int i = 0; i < zoneDatas.Length; i++)
            {
                zoneDatas[i] = new ZoneData();
            }

            for (int i = 0; i < micFrequencyEqs.Length; i++)
            {
                micFrequencyEqs[i] = new FrequencyEq();
            }

            for (int i = 0; i < auxFrequencyEqs.Length; i++)
            {
                auxFrequencyEqs[i] = new FrequencyEq();
            }

            for (int i = 0; i < hiLowPasssAndByPass.Length; i++)
                hiLowPasssAndByPass[i] = new HiLowPassAndByPass();

            for (int i = 0; i < maskingEqs.Length; i++)
                maskingEqs[i] = new MaskingEq();

            for (int i = 0; i < limiterVoxSence.Length; i++)
                limiterVoxSence[i] = new Limiter();

            for (int i = 0; i < noise.Length; i++)
                noise[i] = new MaskingNoise();

            for (int i = 0; i < scrs.Length; i++)
                scrs[i] = new Scr();
        }

        /// <summary>
        /// Creates the object on first call only; every later call returns the same one, so a
        /// change made through one caller is seen by all others.
        /// </summary>
        public static AllData getInstance()
        {
            if (m_AllData == null)
            {
                m_AllData = new AllData();
            }

            return m_AllData;
        }
    }

    public class FrequencyEq
    {
        public UInt16 frequency;
        public byte eq;
    }

    public class HiLowPassAndByPass
    {
        public UInt16 hiFrequency;
        public UInt16 lowFrequency;
        public byte hiOnOff;
        public byte lowOnOff;
        public byte byPassEq;
    }

    public class Limiter
    {
        public byte limiter;
        public byte voxSence;
    }

    public class MaskingNoise
    {
        public byte noise;
    }

    public class MaskingEq
    {
        public byte zone1Eq;
        public byte zone2Eq;
        public byte zone3Eq;
        public byte zone4Eq;
    }

    public class Scr
    {
        public byte scrDay;
        public byte scrOnOff;
    }

    public class ZoneData
    {
        public byte master_volume;
        public byte mic_volue;
        public byte aux_volue;
        public byte masking_value;
        public byte masking_privcy;
    }
}
