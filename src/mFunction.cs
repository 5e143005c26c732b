/*
 * Holds shared static helpers and process-wide settings. One group moves ASCII text into and out
 * of zero-terminated byte buffers. Another decodes big-endian byte pairs into signed values,
 * including batches of 30 scaled readings. The rest maps one-letter unit codes to labels, converts
 * between Fahrenheit and Celsius, computes statistics over lists of readings, and formats second
 * counts as day/time text.
 */
using System;
using System.Collections.Generic;
using System.Deployment.Application;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IxreRen
{
    internal static class mFunction
    {
        /// <summary>
        /// These are static, so one value is shared by all callers in the process.
        /// </summary>
        internal static string language = null;

        public static bool checkPass { get; set; }

        /// <summary>
        /// Writes each character at offset onward, with i counting from 1, then adds a zero
        /// terminator. The array therefore needs s.Length + 1 bytes from offset. For example "AB"
        /// at offset 2 sets a[2]=65, a[3]=66, a[4]=0. Non-ASCII characters become '?'.
        /// </summary>
        public static void StrToArray(string s, ref byte[] a, short offset)
        {
            long i = 1L;
            while (i <= s.Length)
            {
                a[offset + i - 1] = Encoding.ASCII.GetBytes(s.Substring(Convert.ToInt32(i - 1), 1))[0];
                i += 1L;
            }
            a[offset + s.Length] = 0;
        }

        /// <summary>
        /// Reads up to len bytes and stops early at the first zero. If the byte at offset is zero,
        /// it returns an empty string.
        /// </summary>
        public static string ArrayToStr(ref byte[] a, int offset, int len)
        {
            string result = "";
            int i = 0;
            while (i < len && a[i + offset] != 0)
            {
                result += ((char)a[i + offset]).ToString();
                i += 1;
            }

            return result;
        }
        /// <summary>
        /// Joins the bytes high-first and folds values above 32768 down by 65536. For example
        /// 0xFF,0xFE gives 65534 and then -2.
        /// </summary>
        public static double getData(byte high_byte, byte low_byte)
        {
            int tempResult = 256 * high_byte + low_byte;
            if (tempResult > 32768)
                tempResult = tempResult - 1 - 0xffff;
            return tempResult;
        }
        /// <summary>
        /// Drops the lowest bit to get a 15-bit value, and subtracts 32768 above 16384. For example
        /// 0xFF,0xFE gives 32767 and then -1, while 0x00,0xC8 gives 100.
        /// </summary>
        public static double getData2(byte high_byte, byte low_byte)
        {
            int tempResult = 256 * high_byte + low_byte;
            tempResult >>= 1;
            if (tempResult > 16384)
                tempResult -= 0x8000;
            return tempResult;
        }
        /// <summary>
        /// Skips buf[0] and decodes 30 pairs from buf[1] to buf[60], so buf needs at least 61
        /// bytes. The values are appended to the caller's list, which is also returned. For example
        /// 0x00,0xC8 adds 10.0.
        /// </summary>
        public static List<double> get30Data(byte[] buf, List<double> data)
        {
            for (int i = 1; i < 61; i += 2)
            {
                data.Add(getData2(buf[i], buf[i + 1]) / 10d);
            }
            return data;
        }
        /// <summary>
        /// Same layout as get30Data, scaled by 1000 instead, so 0x00,0xC8 adds 0.1.
        /// </summary>
        public static List<double> get30Data2(byte[] buf, List<double> data)
        {
            for (int i = 1; i < 61; i += 2)
            {
                data.Add(getData2(buf[i], buf[i + 1]) / 1000d);
            }
            return data;
        }
        /// <summary>
        /// Any code not matched here, including null, falls through to the Z label.
        /// </summary>
        internal static string ToFullUnit(string s)
        {
            if (s == "C")
            {
                return "Temp. (C)";
            }
            else if (s == "F")
            {
                return "Temp. (F)";
            }
            else if (s == "H")
            {
                return "RH (%)";
            }
            else if (s == "X")
            {
                return "Vib_X (G)";
            }
            else if (s == "Y")
            {
                return "Vib_Y (G)";
            }
            else
            {
                return "Vib_Z (G)";
            }
        }
        /// <summary>
        /// Any number outside 0 to 4 maps to "Z". The letters returned are the codes ToFullUnit and
        /// UnitToName expect.
        /// </summary>
        internal static string IntToUnit(int s)
        {
            if (s == 0)
            {
                return "C";
            }
            else if (s == 1)
            {
                return "F";
            }
            else if (s == 2)
            {
                return "H";
            }
            else if (s == 3)
            {
                return "X";
            }
            else if (s == 4)
            {
                return "Y";
            }
            else
            {
                return "Z";
            }
        }
        /// <summary>
        /// Rounds to two decimals, so 98.6 becomes 37.
        /// </summary>
        public static double ExchangeF2C(double _F)
        {
            return Math.Round((_F - 32) * 5 / 9d, 2);
        }
        /// <summary>
        /// Rounds to two decimals, so 37 becomes 98.6.
        /// </summary>
        public static double ExchangeC2F(double _C)
        {
            return Math.Round(_C * 1.8 + 32, 2);
        }
        /// <summary>
        /// Treats inputs as Celsius and adds 273.15 to get kelvin. It averages exp(-10000/T) over
        /// them, then inverts that mean and converts back. A single reading of 25 returns 25, and
        /// an empty list yields NaN.
        /// </summary>
        public static double MKT(List<double> Data)
        {
            double upMKTSum = 0;

            for (int i = 0; i < Data.Count; i++)
            {
                upMKTSum += Math.Pow(Math.E, -10000 / (Data[i] + 273.15));
            }
            double returnValue = 10000 / (-(Math.Log(upMKTSum / Data.Count))) - 273.15;
            return Math.Round(returnValue, 2);
        }
        /// <summary>
        /// Uses the sample form, dividing by count - 1. For example {1, 3} gives sqrt(2 / 1) ≈
        /// 1.414.
        /// </summary>
        public static double StandardDeviation(List<double> valueList)
        {
            if (valueList.Count < 2)
                return 0;
            double M = 0.0;
            double count = valueList.Count;
            double avg = valueList.Average();
            foreach (double value in valueList)
                M += Math.Pow(value - avg, 2);
            return Math.Sqrt(M / (count - 1));
        }
        /// <summary>
        /// Unlike ToFullUnit, an unknown code gives an empty string.
        /// </summary>
        public static string UnitToName(string unit)
        {
            string name = "";
            switch (unit)
            {
                case "C":
                    name = "Temp.(C)";
                    break;
                case "H":
                    name = "Humid.(%)";
                    break;
                case "F":
                    name = "Temp.(F)";
                    break;
                case "X":
                    name = "Vib_X.(G)";
                    break;
                case "Y":
                    name = "Vib_Y.(G)";
                    break;
                case "Z":
                    name = "Vib_Z.(G)";
                    break;
            }
            return name;
        }
        /// <summary>
        /// For example 90061 gives "1 Day 01:01:01". Convert.ToInt32 throws OverflowException when
        /// sec exceeds int.MaxValue.
        /// </summary>
        public static string Sec2Day(long sec)
        {
            int day = Convert.ToInt32(sec) / 86400;
            int hour = (int)(sec % 86400 / 3600);
            int min = (int)(sec % 86400 % 3600 / 60);
            int second = (int)(sec % 60);

            string result = day.ToString() + " Day " + hour.ToString("00") + ":" + min.ToString("00") + ":" + second.ToString("00");

            return result;
        }
        public static string imagepath { get; set; }

    }
}
