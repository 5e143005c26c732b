/*
 * Talks to USB HID data loggers through an HIDAPI wrapper and keeps the values last read from one
 * of them in a Device object's properties and five reused Channel objects. Most public operations
 * run the same cycle. openDevice enumerates HID devices and opens the first one that matches. A
 * 64-byte request with 0x01 in byte 0 and an opcode in byte 1 is written, one reply is read back
 * into the same buffer, and fields are taken from fixed byte offsets before close runs in a
 * finally block. TE-03 requests put 0xBC in byte 1 for reads and 0xAA for writes, followed by an
 * address pair and a byte 4. CheckDevice sets checkdevice, which later reads use to decide whether
 * to add a humidity channel, and readSettingVib appends to the channel list that readSetting1 or
 * readSettingTH1B creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Threading;
namespace IxreRen
{
    /// <summary>
    /// One instance stands for the first matching logger found. The read methods fill its
    /// properties and the write methods send them, so WriteSetting sends whatever the properties
    /// hold at that moment.
    /// </summary>
    [Serializable]
    public class Device
    {


        /// <summary>
        /// Status texts that checkStt stores in devStt, one for each DeviceStatus member of the
        /// same name.
        /// </summary>
        public const string notset = "is not set";
        public const string set = "has been set";
        public const string delaying = "delaying";
        public const string running = "is running";
        public const string stopped = "stopped";
        /// <summary>
        /// The members' numeric values 0 to 4 equal the status codes checkStt reads from reply byte
        /// 1, but checkStt stores the matching string constant rather than the enum value.
        /// </summary>
        public enum DeviceStatus
        {
            notset,
            set,
            running,
            stopped,
            delaying
        };

        /// <summary>
        /// Holds the open HID handle, but openDevice also uses it as the cursor while walking the
        /// enumeration list. Write, Read, ReadTimeOut and close all test it against IntPtr.Zero
        /// before calling HIDAPI.
        /// </summary>
        private IntPtr handle { get; set; }
        /// <summary>
        /// Raw return value of the last HIDAPI write or read. Write, Read and ReadTimeOut treat
        /// only a positive count as data transferred.
        /// </summary>
        public int res { get; set; }
        /// <summary>
        /// Start delay built from three reply bytes, high first. WriteSetting sends it back as an
        /// int, so any fractional part is dropped there.
        /// </summary>
        public double delay_time { get; set; }
        /// <summary>
        /// Display name of time_zoneId as this machine's zone list knows it. ReadTimezone falls
        /// back to the local zone's name and id when the stored id is unknown here.
        /// </summary>
        public string time_zone { get; set; }
        public string time_zoneId { get; set; }
        /// <summary>
        /// durationDay comes from two reply bytes, high first, and durationHour from one byte.
        /// </summary>
        public int durationDay { get; set; }
        public int durationHour { get; set; }
        /// <summary>
        /// Sampling interval parts, one byte each; intervalTime holds their total in seconds.
        /// </summary>
        public int interval_hour { get; set; }
        public int interval_min { get; set; }
        public int interval_sec { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Device times are built by adding byte fields to DateTime's default value, not by
        /// parsing; readSetting1 shows the mapping.
        /// </summary>
        public DateTime starttime { get; set; }
        public DateTime startRecord { get; set; }
        public DateTime stoptimeofGraph { get; set; }
        public DateTime stoptime { get; set; }
        public DateTime realtimeOnDev { get; set; }
        /// <summary>
        /// Firmware byte as a number; firmware_string formats it, so byte 3 becomes v3.0.
        /// </summary>
        public double fimware_number { get; set; }
        public string firmware_string { get; set; }
        /// <summary>
        /// Serial number as read by readSetting2 or ReadSNTH1B, with trailing zero bytes removed.
        /// </summary>
        public string serial_number { get; set; }
        /// <summary>
        /// Four-character password from readpass, or null when the device reports none.
        /// </summary>
        public string password { get; set; }
        /// <summary>
        /// Model name. openDevice sets it from the USB descriptor on every call and CheckDevice
        /// replaces it with the name in its reply, so the model tests in later methods compare
        /// against the descriptor string.
        /// </summary>
        public string productString { get; set; }
        /// <summary>
        /// Memory size from CheckDevice's reply bytes 6–7; TH-1W gets a fixed value instead.
        /// </summary>
        public int eepromdatasize { get; set; }
        /// <summary>
        /// Counters filled by CheckReadData; readSettingTH1B also sets continu_Mem_count.
        /// </summary>
        public int continu_Mem_count { get; set; }
        public int download_count { get; set; }
        public string serial_USB { get; set; }
        /// <summary>
        /// USB ids of the matched device, copied from the enumeration entry.
        /// </summary>
        public ushort vid { get; set; }
        public ushort pid { get; set; }
        /// <summary>
        /// Logger flags decoded from one status byte by readSetting1 or readSettingTH1B and packed
        /// back into one byte by WriteSetting.
        /// </summary>
        public bool stop_key { get; set; }
        public bool continu_Memory { get; set; }
        /// <summary>
        /// One of the status string constants, as set by checkStt.
        /// </summary>
        public string devStt { get; set; }
        public string deviceStt { get; set; }
        public bool auto_start { get; set; }
        /// <summary>
        /// Each of the five channel objects is created once per Device and then reused. The read
        /// methods overwrite their fields and put references to them into channels, and each
        /// settings read replaces their data lists.
        /// </summary>
        Channel channeltemp = new Channel();
        Channel channelhumid = new Channel();
        Channel channelX = new Channel();
        Channel channelY = new Channel();
        Channel channelZ = new Channel();
        /// <summary>
        /// First two characters of the model name in CheckDevice's reply. The read methods add the
        /// humidity channel only when it is TH or HV, so it stays null until CheckDevice has run.
        /// </summary>
        public string checkdevice { get; set; }
        /// <summary>
        /// Vibration settings from readSettingVib's reply; full_scale is the raw byte.
        /// </summary>
        public int data_rate { get; set; }
        public int threshold { get; set; }
        public int full_scale { get; set; }
        /// <summary>
        /// Channels to display. readSetting1 and readSettingTH1B assign a new list, and
        /// readSettingVib adds to it.
        /// </summary>
        public List<Channel> channels { get; set; }
        public int intervalTime { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Measured values from ReadCalibration, in units, rounded to one decimal.
        /// </summary>
        public double actualTemp { get; set; }
        public double actualHumid { get; set; }
        /// <summary>
        /// Offsets as readOffset leaves them: signed tenths, so -15 stands for -1.5.
        /// </summary>
        public double offsetT { get; set; }
        public double offsetH { get; set; }
        /// <summary>
        /// False after a successful openDevice and true after close.
        /// </summary>
        public bool isClose { get; set; }
        public string graphTitle { get; set; }
        public string fileName { get; set; }
        /// <summary>
        /// Factory offsets as raw bytes 0–255 from ReadFactoryOffset.
        /// </summary>
        public int factoryOffsetT { get; set; }
        public int factoryOffsetH { get; set; }
        /// <summary>
        /// Model names that a device's product string must contain, by substring match, for
        /// ScanDevice or openDevice to accept it. For example, any product string containing TH-01
        /// passes.
        /// </summary>
        private static List<string> ListLogger = new List<string>() { "TE-01", "TE-02", "TE-03", "TE-04", "TH-01", "TH-02", "TH-1B", "TH-1W", "TV-01", "TV-02", "THV-01", "THV-02", "HV-01", "HV-02" };

        /// <summary>
        /// Reports whether a matching logger is attached, without opening it. It walks the linked
        /// list that hidEnumerate returns for vendor and product id 0 and records the ids, product
        /// string and USB serial of the first match.
        /// </summary>
        public bool ScanDevice()
        {
            var info = new HIDAPI.hid_device_info();
            // The list's head is kept to be freed on both ways out.
            var devs = HIDAPI.hidEnumerate(0, 0);
            var current_device = devs;

            while (current_device != IntPtr.Zero)
            {
                info = (HIDAPI.hid_device_info)Marshal.PtrToStructure(current_device, typeof(HIDAPI.hid_device_info));
                // Accepts the 0x483/0x5750 pair, or product id 0x100 from any vendor. openDevice
                // accepts only the pair, so a device matched here through 0x100 is not opened
                // there.
                if ((info.vendor_id == 0x483 && info.product_id == 0x5750) || info.product_id == 0x100)
                {
                    // The product string must also contain one of the ListLogger names.
                    if (ListLogger.Any(info.product_string.Contains))
                    {
                        vid = info.vendor_id;
                        pid = info.product_id;
                        productString = info.product_string;
                        serial_USB = info.serial_number;
                        HIDAPI.hidFreeEnumeration(devs);
                        return true;
                    }
                }
                // Each node's next field points to the following entry, and a zero pointer ends
                // the walk.
                current_device = info.next;
            }
            HIDAPI.hidFreeEnumeration(devs);
            return false;
        }
        /// <summary>
        /// Opens the first enumerated device that has the 0x483/0x5750 pair and a ListLogger name,
        /// and leaves its handle in handle. It returns false, with handle at IntPtr.Zero, when none
        /// opens.
        /// </summary>
        public bool openDevice()
        {
            var info = new HIDAPI.hid_device_info();
            IntPtr devs = HIDAPI.hidEnumerate(0, 0);
            // handle starts as the list head and moves on node by node. On the no-match path it
            // ends at IntPtr.Zero, so Write, Read and close then do nothing.
            handle = devs;

            while (handle != IntPtr.Zero)
            {
                info = (HIDAPI.hid_device_info)Marshal.PtrToStructure(handle, typeof(HIDAPI.hid_device_info));
                if (info.vendor_id == 0x483 && info.product_id == 0x5750 && ListLogger.Any(info.product_string.Contains))
                {
                    // handle is replaced by the opened device. If hidOpenPath yields zero, the
                    // walk continues from info.next, so a second matching device can still be
                    // opened.
                    handle = HIDAPI.hidOpenPath(info.path);
                    if (handle != IntPtr.Zero)
                    {
                        vid = info.vendor_id;
                        pid = info.product_id;
                        productString = info.product_string;
                        serial_USB = info.serial_number;
                        isClose = false;
                        // The list is freed only after hidOpenPath has used info.path, which is
                        // read from a list entry.
                        HIDAPI.hidFreeEnumeration(devs);
                        return true;

                    }
                }
                handle = info.next;
            }
            HIDAPI.hidFreeEnumeration(devs);
            return false;


        }
        /// <summary>
        /// Asks for the model and memory size with opcode 0x09 and stores them. Unlike most methods
        /// here it rethrows exceptions, and finally still closes the device.
        /// </summary>
        public bool CheckDevice()
        {
            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    buffer[0] = 0x01;
                    buffer[1] = 0x09;

                    if (Write(buffer))
                    {
                        if (ReadTimeOut(buffer))
                        {
                            // Bytes 1–5 hold the five-character model name and bytes 6–7 the
                            // memory size, high byte first, so 0x10, 0x00 gives 4096.
                            productString = Encoding.ASCII.GetString(buffer, 1, 5);
                            eepromdatasize = (buffer[6] * 256 + buffer[7]);
                            if (productString == "TH-1W")
                            {
                                eepromdatasize = 3145728;
                            }


                            // checkdevice keeps the two-letter family, so for HV-01 it stays HV
                            // while the Replace below turns productString into THV-01.
                            checkdevice = productString.Substring(0, 2);

                            if (checkdevice == "HV") 
                                productString = productString.Replace("HV", "THV");

                            return true;
                        }
                    }
                    return false;
                }
                catch
                {
                    throw;
                }

                finally
                {
                    close();
                }
            }
            return false;
        }


        /// <summary>
        /// Reads the main settings block (opcode 0x02, or a TE-03 address read) into the unit,
        /// alarm, delay, clock, duration, interval, description and flag properties, then rebuilds
        /// channels.
        /// </summary>
        public bool readSetting1()
        {
            if (openDevice())
            {

                try
                {
                    byte[] buffer = new byte[64];
                    // For TE-03 the read starts at address 0 with 0x38 in byte 4, and readSetting2
                    // continues at address 0x38.
                    if (productString == "TE-03")
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0xBC;
                        buffer[2] = 0;  // Address_high
                        buffer[3] = 0;   // Address-low
                        buffer[4] = 0x38;
                    }
                    else
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0x02;
                    }


                    // Cleared first, so a failed read leaves an empty description rather than one
                    // from an earlier device.
                    description = "";

                    if (Write(buffer))
                    {
                        if (ReadTimeOut(buffer))
                        {
                            // In byte 1, 0 means Celsius and any other value is stored as F; the
                            // humidity unit is always H.
                            if (buffer[1] == 0) channeltemp.unit = "C";
                            else channeltemp.unit = "F";

                            channelhumid.unit = "H";


                            // Byte 2 is the alarm state: 0 clears both flags, 1 sets only
                            // temperature, 2 sets only humidity, and any other value sets both.
                            // Values 1 and 2 leave the other flag as it was.
                            if (buffer[2] == 0)
                            {
                                channeltemp.alarmSTT = channelhumid.alarmSTT = false;
                            }
                            else if (buffer[2] == 1)
                            {
                                channeltemp.alarmSTT = true;
                            }
                            else if (buffer[2] == 2)
                            {
                                channelhumid.alarmSTT = true;
                            }
                            else
                            {
                                channeltemp.alarmSTT = channelhumid.alarmSTT = true;
                            }
                            // The description is the 20 bytes starting at 36, where WriteSetting
                            // puts it.
                            description = mFunction.ArrayToStr(ref buffer, 36, 20);
                            // Alarm limits are byte pairs at 3–10 in tenths, so a pair that
                            // getData turns into 405 becomes 40.5.
                            channeltemp.alarmMax = (mFunction.getData(buffer[3], buffer[4]) / 10d);
                            channeltemp.alarmMin = (mFunction.getData(buffer[5], buffer[6]) / 10d);
                            channelhumid.alarmMax = (mFunction.getData(buffer[7], buffer[8]) / 10d);
                            channelhumid.alarmMin = (mFunction.getData(buffer[9], buffer[10]) / 10d);
                            
                            // The delay is three bytes, high first: 0x00, 0x01, 0x2C gives 300.
                            delay_time = buffer[11] * 256 * 256 + buffer[12] * 256 + buffer[13];

                            // Clock bytes 14–19 are seconds, minutes, hours, day, month and
                            // two-digit year. Starting from 1 January 0001, day and month add
                            // their value minus 1, and the year adds its value minus 1 plus 2000.
                            // So 30, 15, 8, 5, 3, 24 gives 5 March 2024 08:15:30, and a day, month
                            // or year byte of 0 reads the same as 1.
                            realtimeOnDev = new DateTime();

                            realtimeOnDev = realtimeOnDev.AddSeconds(buffer[14]);
                            realtimeOnDev = realtimeOnDev.AddMinutes(buffer[15]);
                            realtimeOnDev = realtimeOnDev.AddHours(buffer[16]);

                            if (buffer[17] >= 1) realtimeOnDev = realtimeOnDev.AddDays(buffer[17] - 1);
                            else realtimeOnDev = realtimeOnDev.AddDays(buffer[17]);

                            if (buffer[18] >= 1) realtimeOnDev = realtimeOnDev.AddMonths(buffer[18] - 1);
                            else realtimeOnDev = realtimeOnDev.AddMonths(buffer[18]);

                            if (buffer[19] >= 1) realtimeOnDev = realtimeOnDev.AddYears(buffer[19] - 1 + 2000);
                            else realtimeOnDev = realtimeOnDev.AddYears(buffer[19] + 2000);


                            // Duration is in bytes 30–32 and the interval in 33–35; an interval of
                            // 0, 5, 0 gives intervalTime 300.
                            durationDay = buffer[30] * 256 + buffer[31];
                            durationHour = buffer[32];
                            interval_hour = buffer[33];
                            interval_min = buffer[34];
                            interval_sec = buffer[35];
                            intervalTime = (interval_hour * 3600) + (interval_min * 60) + interval_sec;
                            // Byte 56 holds three flags. It becomes a binary string padded to
                            // three digits and is read character by character, so 5 becomes 101:
                            // continuous memory on, stop key off, auto start on. A value of 8 or
                            // more gives a longer string, and its first three digits are used.
                            char[] charsSTT = Convert.ToString(buffer[56], 2).PadLeft(3, '0').ToArray();
                            if (charsSTT[0] == '1') continu_Memory = true;
                            else continu_Memory = false;

                            if (charsSTT[1] == '1') stop_key = true;
                            else stop_key = false;

                            if (charsSTT[2] == '1') auto_start = true;
                            else auto_start = false;

                            // channels is a new list each time but holds the same reused channel
                            // objects. Their data lists are reset, so samples from an earlier
                            // download are no longer referenced.
                            channels = new List<Channel>();
                            channeltemp.data = new List<double>();
                            channeltemp.markdown = new List<int>();
                            channelhumid.data = new List<double>();

                            channeltemp.LineColor = System.Drawing.Color.PaleVioletRed;
                            channelhumid.LineColor = System.Drawing.Color.Blue;

                            channels.Add(channeltemp); // Add both cannel instead by checkdevice logger type
                            // The humidity channel is added only for the TH and HV families, which
                            // depends on checkdevice from CheckDevice.
                            if (checkdevice == "TH" || checkdevice == "HV")
                            {
                                channels.Add(channelhumid);
                            }
                            return true;
                        }
                    }
                    return false;
                }
                catch
                {

                }
                finally
                {
                    // Being in finally, close runs on every exit, including the returns inside
                    // try.
                    close();
                }
            }
            return false;
        }
        /// <summary>
        /// Writes the settings held in the fields readSetting1 fills, with the device clock set
        /// to clock. The request carries the 0x02 reply's layout shifted by one; TE-03 writes the
        /// same bytes at address 0x00. Success is an "OK" reply.
        /// </summary>
        public bool WriteSetting(DateTime clock)
        {
            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    // Byte n of the 0x02 reply goes to buffer[o + n].
                    int o;
                    buffer[0] = 0x01;
                    if (productString == "TE-03")
                    {
                        buffer[1] = 0xAA;
                        buffer[2] = 0x00;  // Address_high
                        buffer[3] = 0x00;   // Address-low
                        buffer[4] = 0x38;
                        o = 4;
                    }
                    else
                    {
                        buffer[1] = 0x01;
                        o = 1;
                    }
                    // Any unit other than F is sent as 0.
                    buffer[o + 1] = (byte)(channeltemp.unit == "F" ? 1 : 0);
                    // Alarm codes mirror readSetting1's 1, 2 and 3; with both flags false the byte
                    // stays 0.
                    if (channeltemp.alarmSTT && channelhumid.alarmSTT) buffer[o + 2] = 3;
                    else if (channeltemp.alarmSTT) buffer[o + 2] = 1;
                    else if (channelhumid.alarmSTT) buffer[o + 2] = 2;
                    // Limits go in tenths, high byte first; -1.5 is sent as 0xFF, 0xF1.
                    double[] limits = { channeltemp.alarmMax, channeltemp.alarmMin, channelhumid.alarmMax, channelhumid.alarmMin };
                    for (int i = 0; i < 4; i++)
                    {
                        // Rounding first keeps 40.5 as 405, which is sent as 0x01, 0x95.
                        int v = (int)Math.Round(limits[i] * 10);
                        buffer[o + 3 + 2 * i] = (byte)(v >> 8);
                        buffer[o + 4 + 2 * i] = (byte)v;
                    }
                    // Only the low three bytes of the delay are sent, so 300 goes out as 0x00,
                    // 0x01, 0x2C.
                    int delay = (int)delay_time;
                    buffer[o + 11] = (byte)(delay >> 16);
                    buffer[o + 12] = (byte)(delay >> 8);
                    buffer[o + 13] = (byte)delay;
                    // The clock is sent as plain calendar values with 2000 taken off the year, the
                    // inverse of readSetting1's decoding, so 2024 goes out as 24.
                    buffer[o + 14] = (byte)clock.Second;
                    buffer[o + 15] = (byte)clock.Minute;
                    buffer[o + 16] = (byte)clock.Hour;
                    buffer[o + 17] = (byte)clock.Day;
                    buffer[o + 18] = (byte)clock.Month;
                    buffer[o + 19] = (byte)(clock.Year - 2000);
                    // Duration and interval keep their reply positions, moved by o.
                    buffer[o + 30] = (byte)(durationDay >> 8);
                    buffer[o + 31] = (byte)durationDay;
                    buffer[o + 32] = (byte)durationHour;
                    buffer[o + 33] = (byte)interval_hour;
                    buffer[o + 34] = (byte)interval_min;
                    buffer[o + 35] = (byte)interval_sec;
                    // A 20-character description leaves no terminator: its 0 lands on the flags
                    // byte, which is written after it.
                    mFunction.StrToArray(description, ref buffer, (short)(o + 36));
                    // The flags are packed into bits 2, 1 and 0, and readSetting1's three-digit
                    // binary string reads them back in the same order.
                    buffer[o + 56] = (byte)((continu_Memory ? 4 : 0) | (stop_key ? 2 : 0) | (auto_start ? 1 : 0));

                    if (Write(buffer))
                    {
                        if (ReadTimeOut(buffer))
                        {
                            // Any reply other than OK in bytes 1–2 counts as failure.
                            if (Encoding.ASCII.GetString(buffer, 1, 2) == "OK") return true;
                        }
                    }
                    return false;
                }
                catch
                {

                }
                finally
                {
                    close();
                }
            }
            return false;
        }
        /// <summary>
        /// Reads the start and stop times, firmware byte and serial number (opcode 0x03, or TE-03
        /// address 0x38).
        /// </summary>
        public bool readSetting2()
        {
            if (openDevice())
            {

                try
                {

                    byte[] buffer = new byte[64];
                    if (productString == "TE-03")
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0xBC;
                        buffer[2] = 0x00;  // Address_high
                        buffer[3] = 0x38;   // Address-low
                        buffer[4] = 0x20;
                    }
                    else
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0x03;
                    }
                    if (Write(buffer))
                    {
                        if (ReadTimeOut(buffer))
                        {
                            // Firmware is byte 32, so 3 gives v3.0.
                            fimware_number = buffer[32];
                            firmware_string = "v" + fimware_number.ToString() + ".0";

                            // The start time comes from bytes 1–6 and the stop time from 7–12,
                            // each decoded like the clock in readSetting1.
                            starttime = new DateTime();

                            starttime = starttime.AddSeconds(buffer[1]);
                            starttime = starttime.AddMinutes(buffer[2]);
                            starttime = starttime.AddHours(buffer[3]);

                            if (buffer[4] >= 1) starttime = starttime.AddDays(buffer[4] - 1);
                            else starttime = starttime.AddDays(buffer[4]);

                            if (buffer[5] >= 1) starttime = starttime.AddMonths(buffer[5] - 1);
                            else starttime = starttime.AddMonths(buffer[5]);

                            if (buffer[6] >= 1) starttime = starttime.AddYears(buffer[6] - 1 + 2000);
                            else starttime = starttime.AddYears(buffer[6] + 2000);


                            stoptime = new DateTime();

                            stoptime = stoptime.AddSeconds(buffer[7]);
                            stoptime = stoptime.AddMinutes(buffer[8]);
                            stoptime = stoptime.AddHours(buffer[9]);

                            if (buffer[10] >= 1) stoptime = stoptime.AddDays(buffer[10] - 1);
                            else stoptime = stoptime.AddDays(buffer[10]);

                            if (buffer[11] >= 1) stoptime = stoptime.AddMonths(buffer[11] - 1);
                            else stoptime = stoptime.AddMonths(buffer[11]);

                            if (buffer[12] >= 1) stoptime = stoptime.AddYears(buffer[12] - 1 + 2000);
                            else stoptime = stoptime.AddYears(buffer[12] + 2000);

                            // The serial is the 10 bytes at 22 with trailing zero bytes removed.
                            serial_number = Encoding.UTF8.GetString(buffer, 22, 10).TrimEnd('\0');
                            return true;
                        }
                    }
                    return false;




                }
                catch
                {

                }
                finally
                {
                    close();
                }
            }
            return false;
        }
        /// <summary>
        /// Reads vibration settings with opcode 0x21 into the X, Y and Z channels and appends them
        /// to channels. It does not create that list, so it relies on readSetting1 or
        /// readSettingTH1B having built it. Without the list the Add call throws, the catch takes
        /// it, and the method returns false.
        /// </summary>
        public bool readSettingVib()
        {
            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    buffer[0] = 0x01;
                    buffer[1] = 0x21;
                    if (Write(buffer))
                    {
                        if (ReadTimeOut(buffer))
                        {
                            // All three axes share one pair of limits in thousandths, so 1500
                            // gives 1.5.
                            channelX.alarmMax = channelY.alarmMax = channelZ.alarmMax = mFunction.getData(buffer[1], buffer[2]) / 1000d;
                            channelX.alarmMin = channelY.alarmMin = channelZ.alarmMin = mFunction.getData(buffer[3], buffer[4]) / 1000d;
                            data_rate = (int)mFunction.getData(buffer[5], buffer[6]);
                            threshold = (int)mFunction.getData(buffer[7], buffer[8]);
                            // Data rate and threshold are byte pairs at 5–8; full scale is the raw
                            // byte 9.
                            full_scale = buffer[9];

                            // Byte 10 is a single alarm switch for all axes, and any non-zero
                            // value turns it on.
                            if (buffer[10] == 0) channelX.alarmSTT = channelY.alarmSTT = channelZ.alarmSTT = false;
                            else channelX.alarmSTT = channelY.alarmSTT = channelZ.alarmSTT = true;

                            channelX.unit = "X";
                            channelY.unit = "Y";
                            channelZ.unit = "Z";
                            channelX.LineColor = System.Drawing.Color.Green;
                            channelY.LineColor = System.Drawing.Color.BlueViolet;
                            channelZ.LineColor = System.Drawing.Color.Orange;
                            channelX.data = new List<double>();
                            channelY.data = new List<double>();
                            channelZ.data = new List<double>();

                            channels.Add(channelX);
                            channels.Add(channelY);
                            channels.Add(channelZ);
                            return true;
                        }
                    }
                    return false;
                }
                catch
                {

                }
                finally
                {
                    close();
                }
            }
            return false;
        }
        /// <summary>
        /// TH-1B form of readSetting1. It uses the same opcode 0x02 but a different reply layout,
        /// which also carries the memory count and the start and stop times.
        /// </summary>
        public bool readSettingTH1B()
        {
            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    buffer[0] = 0x01;
                    buffer[1] = 0x02;
                    if (Write(buffer))
                    {
                        if (ReadTimeOut(buffer))
                        {
                            if (buffer[1] == 0) channeltemp.unit = "C";
                            else channeltemp.unit = "F";

                            channelhumid.unit = "H";


                            // The alarm byte uses bit values: 0x08 is temperature, 0x02 humidity
                            // and 0x0A both. 0 clears both flags, and any other value leaves both
                            // unchanged.
                            if (buffer[2] == 0)
                            {
                                channeltemp.alarmSTT = channelhumid.alarmSTT = false;
                            }


                            else if (buffer[2] == 0x08)
                            {
                                channeltemp.alarmSTT = true;
                            }
                            else if (buffer[2] == 0x02)
                            {
                                channelhumid.alarmSTT = true;
                            }
                            else if (buffer[2] == 0x0A)
                            {
                                channeltemp.alarmSTT = channelhumid.alarmSTT = true;
                            }
                            // Flag byte 3 is decoded like byte 56 in readSetting1.
                            char[] charsSTT = Convert.ToString(buffer[3], 2).PadLeft(3, '0').ToArray();
                            if (charsSTT[0] == '1') continu_Memory = true;
                            else continu_Memory = false;

                            if (charsSTT[1] == '1') stop_key = true;
                            else stop_key = false;

                            if (charsSTT[2] == '1') auto_start = true;
                            else auto_start = false;
                            // Next come the memory count at 4–5, the alarm limits at 6–13 in
                            // tenths and the three-byte delay at 14–16.
                            continu_Mem_count = (int)mFunction.getData(buffer[4], buffer[5]);
                            channeltemp.alarmMax = mFunction.getData(buffer[6], buffer[7]) / 10d;
                            channeltemp.alarmMin = mFunction.getData(buffer[8], buffer[9]) / 10d;
                            channelhumid.alarmMax = mFunction.getData(buffer[10], buffer[11]) / 10d;
                            channelhumid.alarmMin = mFunction.getData(buffer[12], buffer[13]) / 10d;

                            delay_time = buffer[14] * 256 * 256 + buffer[15] * 256 + buffer[16];

                            // The device clock is at 35–40 here, after the duration and interval
                            // at 17–22 and the start and stop times at 23–34. Each date uses
                            // readSetting1's decoding.
                            realtimeOnDev = new DateTime();

                            realtimeOnDev = realtimeOnDev.AddSeconds(buffer[35]);
                            realtimeOnDev = realtimeOnDev.AddMinutes(buffer[36]);
                            realtimeOnDev = realtimeOnDev.AddHours(buffer[37]);

                            if (buffer[38] >= 1) realtimeOnDev = realtimeOnDev.AddDays(buffer[38] - 1);
                            else realtimeOnDev = realtimeOnDev.AddDays(buffer[38]);

                            if (buffer[39] >= 1) realtimeOnDev = realtimeOnDev.AddMonths(buffer[39] - 1);
                            else realtimeOnDev = realtimeOnDev.AddMonths(buffer[39]);

                            if (buffer[40] >= 1) realtimeOnDev = realtimeOnDev.AddYears(buffer[40] - 1 + 2000);
                            else realtimeOnDev = realtimeOnDev.AddYears(buffer[40] + 2000);
                            Console.WriteLine(realtimeOnDev);

                            durationDay = buffer[17] * 256 + buffer[18];
                            durationHour = buffer[19];
                            interval_hour = buffer[20];
                            interval_min = buffer[21];
                            interval_sec = buffer[22];
                            intervalTime = (interval_hour * 3600) + (interval_min * 60) + interval_sec;
                            starttime = new DateTime();

                            starttime = starttime.AddSeconds(buffer[23]);
                            starttime = starttime.AddMinutes(buffer[24]);
                            starttime = starttime.AddHours(buffer[25]);

                            if (buffer[26] >= 1) starttime = starttime.AddDays(buffer[26] - 1);
                            else starttime = starttime.AddDays(buffer[26]);

                            if (buffer[27] >= 1) starttime = starttime.AddMonths(buffer[27] - 1);
                            else starttime = starttime.AddMonths(buffer[27]);

                            if (buffer[28] >= 1) starttime = starttime.AddYears(buffer[28] - 1 + 2000);
                            else starttime = starttime.AddYears(buffer[28] + 2000);


                            stoptime = new DateTime();

                            stoptime = stoptime.AddSeconds(buffer[29]);
                            stoptime = stoptime.AddMinutes(buffer[30]);
                            stoptime = stoptime.AddHours(buffer[31]);

                            if (buffer[32] >= 1) stoptime = stoptime.AddDays(buffer[32] - 1);
                            else stoptime = stoptime.AddDays(buffer[32]);

                            if (buffer[33] >= 1) stoptime = stoptime.AddMonths(buffer[33] - 1);
                            else stoptime = stoptime.AddMonths(buffer[33]);

                            if (buffer[34] >= 1) stoptime = stoptime.AddYears(buffer[34] - 1 + 2000);
                            else stoptime = stoptime.AddYears(buffer[34] + 2000);
                            Console.WriteLine("Stoptime: " + stoptime);

                            // The channel list is rebuilt as in readSetting1.
                            channels = new List<Channel>();
                            channeltemp.data = new List<double>();
                            channeltemp.markdown = new List<int>();
                            channelhumid.data = new List<double>();

                            channeltemp.LineColor = System.Drawing.Color.PaleVioletRed;
                            channelhumid.LineColor = System.Drawing.Color.Blue;

                            channels.Add(channeltemp);
                            if (checkdevice == "TH" || checkdevice == "HV")
                            {
                                channels.Add(channelhumid);
                            }
                            return true;
                        }
                    }
                    return false;
                }
                catch
                {

                }
                finally
                {
                    close();
                }
            }
            return false;
        }
        /// <summary>
        /// Sends opcode 0x0A; success is OK or ok in reply bytes 1–2.
        /// </summary>
        public bool stopLogging()
        {

            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    buffer[0] = 0x01;
                    buffer[1] = 0x0A;
                    // A failed write returns at once, and finally still closes the device.
                    if (!Write(buffer))
                    {
                        return false;
                    }
                    if (ReadTimeOut(buffer))
                    {
                        string status = Encoding.ASCII.GetString(buffer, 1, 2);

                        if (status == "OK" || status == "ok")
                        {

                            return true;
                        }
                        return false;

                    }
                    return false;
                }
                catch
                {

                }

                finally
                {
                    close();
                }
            }
            return false;


        }
        /// <summary>
        /// Sends opcode 0x08 and succeeds only when reply bytes 1–2 equal one of the two accepted
        /// byte pairs.
        /// </summary>
        public bool removeSetting()
        {
            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    buffer[0] = 0x01;
                    buffer[1] = 0x08;

                    if (Write(buffer))
                    {
                        if (ReadTimeOut(buffer))
                        {
                            if ((buffer[1] == 0x4F && buffer[2] == 0x4B) || (buffer[1] == 0x6F && buffer[2] == 0x6B))
                            {
                                return true;
                            }
                            else
                                return false;
                        }
                    }
                    return false;
                }
                catch
                {

                }

                finally
                {
                    close();
                }
            }
            return false;
        }
        /// <summary>
        /// Opcode 0x04 returns counters: bytes 5–6 go to continu_Mem_count and bytes 7–8 to
        /// download_count.
        /// </summary>
        public bool CheckReadData()
        {


            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    buffer[0] = 0x01;
                    buffer[1] = 0x04;

                    if (Write(buffer))
                    {
                        if (ReadTimeOut(buffer))
                        {
                            continu_Mem_count = (int)mFunction.getData(buffer[5], buffer[6]);
                            download_count = (int)mFunction.getData(buffer[7], buffer[8]);
                            return true;
                        }
                    }
                    return false;
                }
                catch
                {

                }
                finally
                {
                    close();
                }
            }
            return false;
        }
        /// <summary>
        /// Sends a request built by the caller and reads the reply into the same array, overwriting
        /// the request. It neither opens nor closes the device, so it works only on the handle
        /// openDevice last left.
        /// </summary>
        public bool ReadData(byte[] buf)
        {
            if (Write(buf))
            {
                if (ReadTimeOut(buf))
                {
                    return true;
                }
                else return false;
            }
            else return false;


        }
        /// <summary>
        /// Sends the whole array, its full length rather than a fixed 64, and treats any positive
        /// byte count as success.
        /// </summary>
        public bool Write(byte[] buf)
        {
            if (this.handle != IntPtr.Zero)
            {
                res = HIDAPI.hidWrite(this.handle, ref buf[0], buf.Length);
                if (res > 0)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Blocking read of up to 64 bytes with no timeout, so the array must hold at least 64
        /// bytes. A reply whose bytes 1–5 carry the device's error marker counts as failure even
        /// though data arrived.
        /// </summary>
        public bool Read(byte[] buf)
        {
            if (this.handle != IntPtr.Zero)
            {
                res = HIDAPI.hidRead(this.handle, ref buf[0], 64);
                if (res > 0)
                {
                    if (buf[1] == 0x45 && buf[2] == 0x52 && buf[3] == 0x52 && buf[4] == 0x4f && buf[5] == 0x52)
                    {
                        return false;
                    }
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Works like Read but waits at most 5000 ms. A timeout returns 0 bytes and so gives false.
        /// Most methods here read through this one rather than Read.
        /// </summary>
        public bool ReadTimeOut(byte[] buf)
        {
            if (this.handle != IntPtr.Zero)
            {
                res = HIDAPI.hidReadTimeout(this.handle, ref buf[0], 64, 5000);
                if (res > 0)
                {
                    if (buf[1] == 0x45 && buf[2] == 0x52 && buf[3] == 0x52 && buf[4] == 0x4f && buf[5] == 0x52)
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reads current values with opcode 0x0B into each channel's curent_value: temperature from
        /// bytes 2–3 and, for the TH or HV family, humidity from 4–5, both in tenths.
        /// </summary>
        public bool ReadRealtimeTH()
        {

            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    buffer[0] = 0x01;
                    buffer[1] = 0x0B;
                    if (Write(buffer))
                    {
                        if (ReadTimeOut(buffer))
                        {
                            channeltemp.curent_value = (mFunction.getData(buffer[2], buffer[3])) / 10d;
                            if (checkdevice == "TH" || checkdevice == "HV")
                            {
                                channelhumid.curent_value = (mFunction.getData(buffer[4], buffer[5])) / 10d;
                            }
                            return true;
                        }
                    }
                    return false;
                }
                catch
                {
                }
                finally
                {
                    close();
                }
            }
            return false;
        }
        /// <summary>
        /// Opcode 0x22 returns the three axis readings at bytes 2–7 in thousandths. Exceptions are
        /// rethrown, and a failed read falls through to the final return false.
        /// </summary>
        public bool ReadRealtimeViB()
        {

            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    buffer[0] = 0x01;
                    buffer[1] = 0x22;
                    if (Write(buffer))
                    {
                        if (ReadTimeOut(buffer))
                        {
                            channelX.curent_value = (mFunction.getData(buffer[2], buffer[3])) / 1000d;
                            channelY.curent_value = (mFunction.getData(buffer[4], buffer[5])) / 1000d;
                            channelZ.curent_value = (mFunction.getData(buffer[6], buffer[7])) / 1000d;

                            return true;
                        }
                    }
                    else return false;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    close();
                }

            }
            return false;
        }
        /// <summary>
        /// Reads the logging state (opcode 0x07, or one byte at TE-03 address 0x5C) and maps codes
        /// 0–4 to the status strings. An unknown code is stored as not set, and the method still
        /// returns true.
        /// </summary>
        public bool checkStt()
        {

            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    if (productString == "TE-03")
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0xBC;
                        buffer[2] = 0x00;
                        buffer[3] = 0x5C;
                        buffer[4] = 0x01;
                    }
                    else
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0x07;
                    }
                    if (Write(buffer))
                    {
                        if (ReadTimeOut(buffer))
                        {
                            if (buffer[1] == 0)
                            {
                                devStt = Device.notset;
                            }
                            else if (buffer[1] == 1)
                            {
                                devStt = Device.set;
                            }
                            else if (buffer[1] == 2)
                            {
                                devStt = Device.running;
                            }
                            else if (buffer[1] == 3)
                            {
                                devStt = Device.stopped;
                            }
                            else if (buffer[1] == 4)
                            {
                                devStt = Device.delaying;
                            }
                            else devStt = Device.notset;
                            return true;
                        }
                    }
                    return false;
                }
                catch
                {

                }
                finally
                {
                    close();
                }
            }
            return false;
        }
        
        /// <summary>
        /// Reads the four-character password. TH-1B uses opcode 0x0F with 1 in byte 2, where
        /// WritePassword sends 0; TE-03 reads address 0x58; other models use opcode 0x10.
        /// </summary>
        public bool readpass()
        {
            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    if (productString == "TH-1B")
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0x0F;
                        buffer[2] = 0x01;
                    }
                    else if (productString == "TE-03")
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0xBC;
                        buffer[2] = 0x00;
                        buffer[3] = 0x58;
                        buffer[4] = 0x04;
                    }
                    else
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0x10;
                    }

                    if (Write(buffer))
                    {
                        Thread.Sleep(100);
                        if (ReadTimeOut(buffer))
                        {
                            Thread.Sleep(100);
                            // A password that contains ? or is four zero bytes counts as none and
                            // is stored as null.
                            password = Encoding.ASCII.GetString(buffer, 1, 4);
                            if (password.Contains("?")) { password = null; }
                            if (password == "\0\0\0\0") password = null;
                            
                            // mFunction.checkPass becomes true exactly when there is no password,
                            // and it is set on every successful read.
                            if (password != null) mFunction.checkPass = false;
                            else mFunction.checkPass = true;
                            return true;
                        }
                    }
                    return false;
                }
                catch
                {
                }
                finally
                {
                    close();
                }
            }
            return false;

        }
        /// <summary>
        /// Works on the handle already held, without openDevice or close, and reports its outcome
        /// in message boxes instead of a return value. The request is opcode 0x0F with 0 in byte 2
        /// and zeros after it: the shape WritePassword sends, with no password characters.
        /// </summary>
        public void resetPassword()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0x01;
            buffer[1] = 0x0F;
            buffer[2] = 0x00;

            if (this.handle != IntPtr.Zero)
            {
                res = HIDAPI.hidWrite(this.handle, ref buffer[0], 64);
                // Only a negative res counts as a failed write; 0 passes.
                if (res < 0)
                {
                    MessageBox.Show("Cannot connect to device!");
                }
                res = HIDAPI.hidRead(this.handle, ref buffer[0], 64);
                // A reply with bytes 2 and 3 both 0xEE is reported as a failed connection.
                if (buffer[2] == 0xee && buffer[3] == 0xee)
                { MessageBox.Show("cannot connect to device!"); }
                else
                {
                    bool written = true;
                    // The same buffer is then written three more times. A negative result from any
                    // of them shows the failure message; otherwise the success message appears.
                    for (int i = 0; i < 3; i++)
                    {
                        res = HIDAPI.hidWrite(this.handle, ref buffer[0], 64);
                        if (res < 0) written = false;
                    }
                    if (!written) MessageBox.Show("Cannot connect to device!");
                    else MessageBox.Show("reset password sucsess!", "Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

        }
        /// <summary>
        /// Writes the password where readpass reads it: at byte 3 after 0x0F and 0 for TH-1B, from
        /// byte 5 at address 0x58 for TE-03, and at byte 2 after 0x0F for other models. Success
        /// means only that the write went out, because no reply is read.
        /// </summary>
        public bool WritePassword(string password)
        {
            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    if (productString == "TH-1B")
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0x0F;
                        buffer[2] = 0x00;
                        mFunction.StrToArray(password, ref buffer, 3);
                    }
                    else if (productString == "TE-03")
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0xAA;
                        buffer[2] = 0x00;
                        buffer[3] = 0x58;
                        buffer[4] = 0x04;
                        mFunction.StrToArray(password, ref buffer, 5);
                    }
                    else
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0x0F;
                        mFunction.StrToArray(password, ref buffer, 2);
                    }
                    if (Write(buffer))
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {

                }
                finally
                {
                    close();

                }
            }
            return false;
        }
        /// <summary>
        /// Reads the stored zone id (TH-1B opcode 0x11 with 1 in byte 2, TE-03 address 0x80, other
        /// models opcode 0x14) and looks it up in the system zone list.
        /// </summary>
        public bool ReadTimezone()
        {

            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];

                    buffer[0] = 0x01;
                    if (productString == "TH-1B")
                    {
                        buffer[1] = 0x11;
                        buffer[2] = 0x01;
                    }
                    else if (productString == "TE-03")
                    {
                        buffer[1] = 0xBC;
                        buffer[2] = 0x00;
                        buffer[3] = 0x80;
                        buffer[4] = 0x40;
                    }
                    else
                    { buffer[1] = 0x14; }
                    if (Write(buffer))
                    {
                        if (ReadTimeOut(buffer))
                        {
                            // TH-1B replies carry the description in bytes 1–20 and the zone id
                            // from byte 21; other models send only the id from byte 1.
                            if (productString == "TH-1B")
                            {
                                description = mFunction.ArrayToStr(ref buffer, 1, 20);
                                time_zoneId = mFunction.ArrayToStr(ref buffer, 21, 40);
                            }
                            else
                                time_zoneId = mFunction.ArrayToStr(ref buffer, 1, 62);

                            try
                            {
                                // FindSystemTimeZoneById throws when the id is unknown on this
                                // machine, so an unknown id falls back to the local zone for both
                                // fields.
                                time_zone = TimeZoneInfo.FindSystemTimeZoneById(time_zoneId).DisplayName;
                            }
                            catch
                            {

                                time_zone = TimeZoneInfo.Local.DisplayName;
                                time_zoneId = TimeZoneInfo.Local.Id;
                            }
                            // Only a reply read in time fills the fields, so only it succeeds.
                            return true;
                        }
                    }
                    return false;
                }
                catch
                {
                    // Any other exception clears time_zone, and the method returns false.
                    time_zone = "";
                }
                finally
                {
                    close();
                }
            }
            return false;
        }
        /// <summary>
        /// Writes the zone id and, for TH-1B, a 20-byte description first. They go where
        /// ReadTimezone reads them, moved past the two-byte header: description at 3–22 and id from
        /// 23.
        /// </summary>
        public bool WriteTimezone(string timezone, string description)
        {
            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];

                    buffer[0] = 0x01;
                    if (productString == "TH-1B")
                    {
                        buffer[1] = 0x11;
                        buffer[2] = 0x00;
                        mFunction.StrToArray(description, ref buffer, 3);
                        mFunction.StrToArray(timezone, ref buffer, 23);
                    }
                    else if (productString == "TE-03")
                    {
                        buffer[1] = 0xAA;
                        buffer[2] = 0x00;
                        buffer[3] = 0x80;
                        buffer[4] = 0x3E;
                        mFunction.StrToArray(timezone, ref buffer, 5);
                    }
                    else
                    {
                        buffer[1] = 0x13;
                        mFunction.StrToArray(timezone, ref buffer, 2);
                    }


                    // Any timely reply without the error marker counts as success; its content is
                    // not checked.
                    if (Write(buffer))
                    {
                        if (ReadTimeOut(buffer))
                        {

                            return true;
                        }
                    }
                    return false;
                }
                catch
                {
                }
                finally
                {
                    close();
                }
            }
            return false;
        }
        /// <summary>
        /// Uses the same open, write, read and close cycle. Success needs only a timely reply
        /// without the error marker.
        /// </summary>
        public bool WriteWifi(string ssid, string password)
        {
            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];

                    buffer[0] = 0x01;
                    buffer[1] = 0x17;
                    // The network name gets bytes 2–33 and the password starts at 34, each
                    // 0-terminated. Only a TH-1W accepts it; other models answer ERROR.
                    mFunction.StrToArray(ssid, ref buffer, 2);
                    mFunction.StrToArray(password, ref buffer, 34);

                    if (Write(buffer))
                    {
                        if (ReadTimeOut(buffer))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch
                {
                }
                finally
                {
                    close();
                }
            }
            return false;
        }
        /// <summary>
        /// Called from finally by each method that opens the device. It closes the handle, calls
        /// hidExit, then sets isClose; with handle at zero it does nothing.
        /// </summary>
        public void close()
        {
            if (handle != IntPtr.Zero)
            {

                HIDAPI.hidClose(handle);
                HIDAPI.hidExit();
                isClose = true;
            }
        }
        /// <summary>
        /// Opcode 0x11 returns measured temperature and humidity in bytes 1–4, in tenths, each
        /// rounded to one decimal, so 253 gives 25.3.
        /// </summary>
        public bool ReadCalibration()
        {
            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];

                    buffer[0] = 0x01;
                    buffer[1] = 0x11;
                    if (!Write(buffer))
                    {
                        return false;
                    }
                    if (!ReadTimeOut(buffer))
                    {
                        return false;
                    }
                    actualTemp = Math.Round(mFunction.getData(buffer[1], buffer[2]) / 10d, 1);
                    actualHumid = Math.Round(mFunction.getData(buffer[3], buffer[4]) / 10d, 1);

                    return true;

                }
                catch
                {
                }
                finally
                {
                    close();
                }
            }
            return false;
        }
        /// <summary>
        /// Writes calibration offsets given in the channels' units as one byte of tenths each, with
        /// negative values wrapped by adding 256, so -1.5 becomes -15 and then 241. Convert.ToByte
        /// rounds to a whole number and throws for results outside 0–255, such as an offset of 26,
        /// and the empty catch turns that into false.
        /// </summary>
        public bool writeOffset(double offsetT, double offsetH)
        {
            // The parameters hide the offsetT and offsetH properties, which this method leaves
            // unchanged.
            offsetH *= 10;
            offsetT *= 10;
            if (offsetT < 0) offsetT += 256;
            if (offsetH < 0) offsetH += 256;




            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    // TE-03 writes the two bytes at address 0x5D; other models use opcode 0x0D.
                    if (productString == "TE-03")
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0xAA;
                        buffer[2] = 0;  // Address_high
                        buffer[3] = 0x5D;   // Address-low
                        buffer[4] = 2;
                        buffer[5] = Convert.ToByte(offsetT);
                        buffer[6] = Convert.ToByte(offsetH);
                    }
                    else
                    {

                        buffer[0] = 0x01;
                        buffer[1] = 0x0D;
                        buffer[2] = Convert.ToByte(offsetT);
                        buffer[3] = Convert.ToByte(offsetH);
                    }
                    if (!Write(buffer))
                    {
                        return false;
                    }
                    // The reply is read without a timeout and its content is not checked, so any
                    // reply without the error marker is success.
                    if (!Read(buffer))
                    {
                        return false;
                    }

                    return true;
                }
                catch
                {

                }
                finally
                {
                    close();
                }
            }
            return false;
        }
        /// <summary>
        /// Reads the two offset bytes (opcode 0x0E, or TE-03 address 0x5D) into offsetT and offsetH
        /// as signed tenths, not divided by 10, so byte 241 ends as -15.
        /// </summary>
        public bool readOffset()
        {
            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    if (productString == "TE-03")
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0xBC;
                        buffer[2] = 0;  // Address_high
                        buffer[3] = 0x5D;   // Address-low
                        buffer[4] = 0x01;
                    }
                    else
                    {
                        buffer[0] = 0x01;
                        buffer[1] = 0x0E;
                    }
                    if (!Write(buffer))
                    {
                        return false;
                    }
                    if (!Read(buffer))
                    {
                        return false;
                    }
                    offsetT = buffer[1];
                    offsetH = buffer[2];

                    // A byte of 255 is an erased, never-written offset and counts as 0. It is
                    // tested before the sign conversion, which would otherwise make it -1.
                    if (offsetT == 255) offsetT = 0;
                    if (offsetH == 255) offsetH = 0;

                    if (offsetT > 127) offsetT -= 256;

                    if (offsetH > 127) offsetH -= 256;

                    return true;
                }
                catch
                {

                }
                finally
                {
                    close();
                }
            }
            return false;
        }





        /// <summary>
        /// Reads the serial number and firmware with opcode 0x06 and 1 in byte 2, where WriteSerial
        /// sends 0. openDevice's result is not checked: if nothing opens, handle is zero and Write
        /// returns false.
        /// </summary>
        public bool ReadSNTH1B()
        {
            try
            {
                openDevice();
                byte[] buffer = new byte[64];
                buffer[0] = 0x01;
                buffer[1] = 0x06;
                buffer[2] = 0x01;
                if (!Write(buffer))
                {
                    return false;
                }
                if (!Read(buffer))
                {
                    return false;
                }
                // The serial is bytes 1–10 with trailing zero bytes removed; the firmware byte
                // follows at 11.
                serial_number = Encoding.UTF8.GetString(buffer, 1, 10).TrimEnd('\0');

                fimware_number = buffer[11];
                firmware_string = "v" + fimware_number.ToString() + ".0";
                return true;

            }
            catch
            {

            }
            finally
            {
                close();
            }
            return false;
        }

        public bool WriteSerial(string serial)
        {
            if (openDevice())
            {
                try
                {
                    byte[] buffer = new byte[64];
                    buffer[0] = 0x01;
                    buffer[1] = 0x06;
                    buffer[2] = 0x00;
                    // The serial gets bytes 3–12, 0-padded. readSetting2 reads it back at 22 and
                    // ReadSNTH1B at 1.
                    mFunction.StrToArray(serial, ref buffer, 3);
                    if (Write(buffer) && ReadTimeOut(buffer))
                    {
                        // Success needs OK in reply bytes 1–2.
                        return mFunction.ArrayToStr(ref buffer, 1, 2) == "OK";
                    }
                    return false;
                }
                catch
                {
                }
                finally
                {
                    close();
                }
            }
            return false;
        }

        /// <summary>
        /// Opcode 0x16 returns the factory offsets as raw bytes. Unlike readOffset there is no 255
        /// check or sign conversion, so a byte of 241 stays 241.
        /// </summary>
        public bool ReadFactoryOffset()
        {
            try
            {
                openDevice();
                byte[] buffer = new byte[64];
                buffer[0] = 0x01;
                buffer[1] = 0x16;
                if (!Write(buffer))
                {
                    return false;
                }
                if (!Read(buffer))
                {
                    return false;
                }
                factoryOffsetT = buffer[1];
                factoryOffsetH = buffer[2];
                return true;
            }
            catch
            {

            }
            finally
            {
                close();
            }
            return false;
        }
        /// <summary>
        /// Writes factory offsets with opcode 0x15. Each int is cast to byte, keeping its low eight
        /// bits, so -3 goes out as 253 and 300 as 44. The results of Write and ReadTimeOut are
        /// ignored, and success depends only on OK in bytes 1–2 of the buffer afterwards.
        /// </summary>
        public bool WriteFactoryOffset(int offsetT, int offsetH)
        {
            try
            {
                if (!openDevice()) { MessageBox.Show("Cannot open device"); return false; }
                byte[] buffer = new byte[64];
                buffer[0] = 0x01;
                buffer[1] = 0x15;
                buffer[2] = (byte)offsetT;
                buffer[3] = (byte)offsetH;
                Write(buffer);
                Thread.Sleep(15);
                ReadTimeOut(buffer);
                return mFunction.ArrayToStr(ref buffer, 1, 2) == "OK";
            }
            catch
            {

            }
            finally
            {
                close();
            }
            return false;
        }
    }
}
