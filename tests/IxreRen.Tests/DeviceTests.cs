/*
 * Calls Device's logger commands directly against a plugged logger description and asserts the
 * fields each call fills. Checked plugs the description, creates a Device and requires CheckDevice
 * to pass before returning it, because the reads and writes come after that check. Write tests
 * read the value back through the same Device, so each command is covered in both directions.
 * Model overrides switch to TE-03 and TH-1B, whose reads take their own paths. The last test
 * requires every call to return false when no logger is plugged.
 */
using System;
using Xunit;

namespace IxreRen.Tests
{
    /// <summary>
    /// The logger calls of Device against the stand-in logger (stubs/hidapi), made in the order the
    /// forms make them: CheckDevice first, then the reads and writes.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// Unplugged after every test, so the next one starts with no logger.
        /// </summary>
        public void Dispose()
        {
            TestLogger.Unplug();
        }

        /// <summary>
        /// Each override is a key=value string that replaces the example's value for that key.
        /// </summary>
        static Device Checked(string example, params string[] overrides)
        {
            TestLogger.Plug(example, overrides);
            var dev = new Device();
            Assert.True(dev.CheckDevice());
            return dev;
        }

        // A TH logger

        [Fact]
        public void ScanAndCheckFindTheModel()
        {
            // ScanDevice alone fills the USB product string and serial. CheckDevice then sets
            // checkdevice and the memory size.
            TestLogger.Plug("th01.logger");
            var dev = new Device();
            Assert.True(dev.ScanDevice());
            Assert.Equal("TH-01", dev.productString);
            Assert.Equal("TH01000042", dev.serial_USB);
            Assert.True(dev.CheckDevice());
            Assert.Equal("TH", dev.checkdevice);
            Assert.Equal(16000, dev.eepromdatasize);
        }

        [Fact]
        public void CheckSttGivesTheStatus()
        {
            var dev = Checked("th01.logger");
            // With no overrides the example logger is running.
            Assert.True(dev.checkStt());
            Assert.Equal(Device.running, dev.devStt);
        }

        [Fact]
        public void ReadSetting1GivesUnitAlarmsIntervalAndDescription()
        {
            var dev = Checked("th01.logger");
            // A TH logger gives two channels, temperature in C and humidity, each with its own
            // alarm flag and limits.
            Assert.True(dev.readSetting1());
            Assert.Equal(2, dev.channels.Count);
            Assert.Equal("C", dev.channels[0].unit);
            Assert.True(dev.channels[0].alarmSTT);
            Assert.Equal(8.0, dev.channels[0].alarmMax);
            Assert.Equal(2.0, dev.channels[0].alarmMin);
            Assert.True(dev.channels[1].alarmSTT);
            Assert.Equal(75.0, dev.channels[1].alarmMax);
            Assert.Equal(40.0, dev.channels[1].alarmMin);
            Assert.Equal(60, dev.intervalTime);
            Assert.Equal("Cold room 1", dev.description);
            Assert.Equal(30, dev.durationDay);
            Assert.True(dev.auto_start);
            // The logger's clock keeps ticking, so only a five-minute window is required.
            Assert.InRange(dev.realtimeOnDev, new DateTime(2026, 12, 14, 10, 0, 0), new DateTime(2026, 12, 14, 10, 5, 0));
        }

        [Fact]
        public void ReadSetting2GivesStartStopSerialAndFirmware()
        {
            // Stopped, with a stop time given, so readSetting2 has both a start and a stop to
            // return.
            var dev = Checked("th01.logger", "status=stopped", "stop=2026-12-14 09:40:00");
            Assert.True(dev.readSetting2());
            Assert.Equal(new DateTime(2026, 12, 14, 6, 40, 0), dev.starttime);
            Assert.Equal(new DateTime(2026, 12, 14, 9, 40, 0), dev.stoptime);
            Assert.Equal("TH01000042", dev.serial_number);
            Assert.Equal("v3.0", dev.firmware_string);
        }

        [Fact]
        public void ReadTimezoneGivesTheZone()
        {
            var dev = Checked("th01.logger");
            Assert.True(dev.ReadTimezone());
            Assert.Equal("Europe/Paris", dev.time_zoneId);
        }

        // Write, then read back

        [Fact]
        public void PasswordReadsBackAsWritten()
        {
            var dev = Checked("th01.logger");
            // The example has no password: readpass still succeeds and leaves password null.
            Assert.True(dev.readpass());
            Assert.Null(dev.password);
            Assert.True(dev.WritePassword("4321"));
            Assert.True(dev.readpass());
            Assert.Equal("4321", dev.password);
        }

        [Fact]
        public void TimezoneReadsBackAsWritten()
        {
            var dev = Checked("th01.logger");
            Assert.True(dev.WriteTimezone("Asia/Tokyo", ""));
            Assert.True(dev.ReadTimezone());
            Assert.Equal("Asia/Tokyo", dev.time_zoneId);
        }

        [Fact]
        public void OffsetsReadBackInTenths()
        {
            var dev = Checked("th01.logger");
            // −1.5 and 2.0 come back as −15 and 20 because offsets are held in tenths.
            Assert.True(dev.writeOffset(-1.5, 2.0));
            Assert.True(dev.readOffset());
            Assert.Equal(-15, dev.offsetT);
            Assert.Equal(20, dev.offsetH);
        }

        [Fact]
        public void ErasedOffsetReadsAsZero()
        {
            // A stored 255 in either offset cell must read as zero rather than as an offset.
            var dev = Checked("th01.logger", "offset_temp=255", "offset_humid=255");
            Assert.True(dev.readOffset());
            Assert.Equal(0, dev.offsetT);
            Assert.Equal(0, dev.offsetH);
        }

        [Fact]
        public void StopLoggingStopsAtTheDeviceClock()
        {
            var dev = Checked("th01.logger");
            // stopLogging sets the status to stopped and takes the stop time from the logger's own
            // clock, so the stop time falls in the same window as that clock.
            Assert.True(dev.stopLogging());
            Assert.True(dev.checkStt());
            Assert.Equal(Device.stopped, dev.devStt);
            Assert.True(dev.readSetting2());
            Assert.InRange(dev.stoptime, new DateTime(2026, 12, 14, 10, 0, 0), new DateTime(2026, 12, 14, 10, 5, 0));
        }

        [Fact]
        public void RemoveSettingLeavesItNotSet()
        {
            var dev = Checked("th01.logger");
            // removeSetting leaves the logger in the notset status rather than stopped.
            Assert.True(dev.removeSetting());
            Assert.True(dev.checkStt());
            Assert.Equal(Device.notset, dev.devStt);
        }

        // TE-03: reads by address

        [Fact]
        public void Te03ReadsSettingsStatusAndPasswordByAddress()
        {
            // TE-03 with one channel in F, a temperature alarm, a 300 s interval and password
            // 7777. CheckDevice reports TE, and this model's reads go by address.
            var dev = Checked("th01.logger", "model=TE-03", "status=stopped", "unit=F", "alarms=temp", "interval=300", "password=7777");
            Assert.Equal("TE", dev.checkdevice);
            Assert.True(dev.readSetting1());
            Assert.Single(dev.channels);
            Assert.Equal("F", dev.channels[0].unit);
            Assert.True(dev.channels[0].alarmSTT);
            Assert.Equal(300, dev.intervalTime);
            Assert.Equal("Cold room 1", dev.description);
            Assert.True(dev.readSetting2());
            Assert.Equal(new DateTime(2026, 12, 14, 6, 40, 0), dev.starttime);
            Assert.Equal("TH01000042", dev.serial_number);
            Assert.True(dev.checkStt());
            Assert.Equal(Device.stopped, dev.devStt);
            Assert.True(dev.readpass());
            Assert.Equal("7777", dev.password);
        }

        // TH-1B: its own sub-commands and setting layout

        [Fact]
        public void Th1bReadsSerialSettingsStatusAndPassword()
        {
            // TH-1B reads its serial and settings with ReadSNTH1B and readSettingTH1B.
            // alarms=humid turns on only channel 1's alarm, and wraps=2 shows up as
            // continu_Mem_count.
            var dev = Checked("th01.logger", "model=TH-1B", "alarms=humid", "wraps=2", "password=1357");
            Assert.True(dev.ReadSNTH1B());
            Assert.Equal("TH01000042", dev.serial_number);
            Assert.Equal("v3.0", dev.firmware_string);
            Assert.True(dev.readSettingTH1B());
            Assert.False(dev.channels[0].alarmSTT);
            Assert.True(dev.channels[1].alarmSTT);
            Assert.Equal(75.0, dev.channels[1].alarmMax);
            Assert.Equal(2, dev.continu_Mem_count);
            Assert.Equal(60, dev.intervalTime);
            Assert.Equal(new DateTime(2026, 12, 14, 6, 40, 0), dev.starttime);
            Assert.True(dev.checkStt());
            Assert.Equal(Device.running, dev.devStt);
            Assert.True(dev.readpass());
            Assert.Equal("1357", dev.password);
        }

        // No logger plugged in

        [Fact]
        public void NothingPluggedInFailsEveryCall()
        {
            // Every call, CheckDevice and the TH-1B read included, returns false instead of
            // throwing.
            TestLogger.Unplug();
            var dev = new Device();
            Assert.False(dev.ScanDevice());
            Assert.False(dev.openDevice());
            Assert.False(dev.CheckDevice());
            Assert.False(dev.checkStt());
            Assert.False(dev.readSetting1());
            Assert.False(dev.readSetting2());
            Assert.False(dev.ReadTimezone());
            Assert.False(dev.readpass());
            Assert.False(dev.ReadSNTH1B());
        }
    }
}
