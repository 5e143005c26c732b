/*
 * Downloads the readings stored in a data logger while a progress bar is shown, then offers to
 * save them and opens them in a chart window. The Load handler checks that a logger is found,
 * reachable and holding data, then starts a BackgroundWorker. The worker's DoWork reads the
 * settings, works out how many blocks to request, and fills the Device's channel lists block by
 * block, trying each request up to ten times. It then cuts the samples at the 1631.9 end value,
 * rotates wrapped memory at that value, and moves the mark indices and record start time to match.
 * RunWorkerCompleted either closes the form, reports a failure, or shows the save dialog and then
 * opens frmGraph on the same Device. The save dialog's FileOk handler serializes the whole Device.
 * A close while the worker runs becomes a cancel request, and the device is closed once the form
 * is gone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;

namespace IxreRen
{
    /// <summary>
    /// Shown while a logger's memory is downloaded; the whole job starts from its own Load event,
    /// so creating and showing the form is enough to start a read.
    /// </summary>
    public class frmProgess_Bar : System.Windows.Forms.Form
    {
        /// <summary>
        /// One Device serves the whole read: Load checks it, DoWork fills its channels and times,
        /// FileOk serializes it and frmGraph is handed the same object, so its state after DoWork
        /// is what gets saved and charted.
        /// </summary>
        private Device dev = new Device();
        /// <summary>
        /// Request and reply buffer for ReadData. Byte 0 is set to 1, byte 1 to the command and
        /// bytes 2 and 3 to the block index, and after a successful call the sample bytes are read
        /// back out of this same array.
        /// </summary>
        private byte[] buf = new byte[64];
        private byte[] bufH = new byte[64];
        private byte[] bufX = new byte[64];
        private byte[] bufY = new byte[64];
        private byte[] bufZ = new byte[64];
        /// <summary>
        /// Result of the latest ReadData; each do-while retries a request while this is false and
        /// fewer than ten tries have been made.
        /// </summary>
        private bool checkR;
        /// <summary>
        /// Copied from frmMain in Load and used for every message here, including those shown from
        /// DoWork and FileOk, which both run after Load.
        /// </summary>
        private System.Resources.ResourceManager rm;
        private System.Globalization.CultureInfo cul;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.ComponentModel.IContainer components = null;

        public frmProgess_Bar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each failed check shows a message and closes the form, and the return after Close keeps
        /// the later checks from running. The device is opened and closed here only as a connection
        /// test; DoWork opens it again before the block reads.
        /// </summary>
        private void frmProgess_Bar_Load(object sender, EventArgs e)
        {
            if (frmMain.atm)
            {
                this.Icon = IxreRen.Properties.Resources.icon_atm;
                saveFileDialog1.Filter = "Data Logger file(*.dtlg)|*.dtlg";
            }
            else
            {
                this.Icon = IxreRen.Properties.Resources.ic_launcher_round;

                saveFileDialog1.Filter = "IxreRen file(*.ixreren)|*.ixreren";
            }
            rm = frmMain.res_man;
            cul = frmMain.cul;
            if (!dev.ScanDevice())
            {
                System.Windows.Forms.MessageBox.Show(rm.GetString("did_not_find_logger", cul));
                this.Close();
                return;
            }
            if (!dev.openDevice())
            {
                System.Windows.Forms.MessageBox.Show(rm.GetString("fail_to_connect", cul));
                this.Close();
                return;
            }
            dev.close();
            if (!dev.checkStt())
            {
                System.Windows.Forms.MessageBox.Show(rm.GetString("check_stt_fail", cul));
                this.Close();
                return;
            }
            // A status of set or notset counts as nothing to download, so the worker is never
            // started and the form just closes after the message.
            if (dev.devStt == Device.set || dev.devStt == Device.notset)
            {
                System.Windows.Forms.MessageBox.Show(rm.GetString("empty_data", cul));
                this.Close();
            }
            else
            {
                // Lets pending window messages run so the form can be drawn before the worker
                // starts.
                System.Windows.Forms.Application.DoEvents();

                // Must be on before RunWorkerAsync, because CancelAsync in FormClosing throws
                // InvalidOperationException without it, and InitializeComponent does not set it.
                backgroundWorker1.WorkerSupportsCancellation = true;
                backgroundWorker1.WorkerReportsProgress = true;
                backgroundWorker1.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a worker thread. It reads the settings, the timezone and, for TV and HV, the
        /// vibration settings, and stops with e.Cancel at the first failure. It then sizes and runs
        /// the block reads for the type in checkdevice. Finally it trims and reorders the channel
        /// lists and sets startRecord and, where needed, stoptime.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.DoEvents();

            dev.CheckDevice();

            // TH-1B uses its own serial and setting reads; every other product needs both
            // readSetting1 and readSetting2 to succeed.
            if (dev.productString == "TH-1B")
            {
                dev.ReadSNTH1B();
                dev.readSettingTH1B();
            }
            else
            {
                if (!dev.readSetting1())
                {
                    // Setting e.Cancel makes RunWorkerCompleted see Cancelled and close the form
                    // after this message.
                    e.Cancel = true;
                    e.Result = "cancel";
                    System.Windows.Forms.MessageBox.Show(rm.GetString("read_setting_fail", cul));
                    return;
                }

                if (!dev.readSetting2())
                {
                    e.Cancel = true;
                    System.Windows.Forms.MessageBox.Show(rm.GetString("read_setting_fail", cul));
                    return;
                }
            }

            if (!dev.CheckReadData())
            {
                e.Cancel = true;
                System.Windows.Forms.MessageBox.Show(rm.GetString("read_setting_fail", cul));
                return;
            }

            if (!dev.ReadTimezone())
            {
                e.Cancel = true;
                System.Windows.Forms.MessageBox.Show(rm.GetString("read_timezone_fail", cul));
                return;
            }

            if (dev.checkdevice == "TV" || dev.checkdevice == "HV")
            {
                if (!dev.readSettingVib())
                {
                    e.Cancel = true;
                    System.Windows.Forms.MessageBox.Show(rm.GetString("read_setting_fail", cul));
                    return;
                }
            }

            // lastBlock is the highest block index to read. The loops read blocks 0..lastBlock, and
            // each block gives 30 samples per channel.
            int lastBlock = 0;
            // For wrapped memory, the read covers eepromdatasize samples: 1000 samples gives 1000
            // / 30 + 2 = 35 as the last index, so 36 blocks are requested.
            if (dev.continu_Mem_count > 0)
            {
                lastBlock = dev.eepromdatasize / 30 + 2;
            } else
            {
                if (dev.devStt == Device.stopped)
                {
                    // The cast applies to TotalSeconds, so whole seconds go through integer
                    // division. Ten hours at a 60 s interval gives 36000 / 1800 + 2 = 22. A stop
                    // time before the start makes the result negative or zero, and 540 is used
                    // instead (the progress divides by it).
                    lastBlock = (int)(dev.stoptime - dev.starttime).TotalSeconds / (dev.intervalTime * 30) + 2;
                    if (lastBlock <= 0 )
                    {
                        lastBlock = 540;
                    }
                }
                else
                {
                    if (dev.productString == "TH-1B")
                    {
                        lastBlock = (int)(dev.stoptime - dev.starttime).TotalSeconds / (dev.intervalTime * 30) + 2;
                    }
                    else
                    {
                        // A logger still recording is read up to its own clock rather than the
                        // stop time, with + 4 instead of + 2: 5 hours at 10 s gives 18000 / 300 +
                        // 4 = 64.
                        lastBlock = (int)(dev.realtimeOnDev - dev.starttime).TotalSeconds / (dev.intervalTime * 30) + 4;
                    }
                }
            }

            

            // The device was closed in Load. If it cannot be opened again, DoWork returns without
            // setting e.Cancel, so RunWorkerCompleted takes its normal path and checks the sample
            // count.
            if (!dev.openDevice())
            {
                return;
            }

            int cnt = 0;
            // Each branch requests blocks 0..lastBlock and reports progress after each one. A
            // request that fails ten times adds nothing for its block, and the loop goes on to the
            // next block.
            if (dev.checkdevice == "TE")
            {
                for (int i = 0; i <= lastBlock; i++)
                {
                    if (backgroundWorker1.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    do
                    {
                        this.buf[0] = 1;
                        this.buf[1] = 5;
                        // The block index is sent high byte first: block 300 gives buf[2] = 1 and
                        // buf[3] = 44.
                        this.buf[2] = (byte)(i / 256);
                        this.buf[3] = (byte)(i % 256);
                        checkR = dev.ReadData(buf);
                        cnt++;
                        if (checkR)
                        {
                            // Bytes 1..60 hold 30 two-byte samples, and each decoded value is
                            // divided by 10.0. A set low bit in a sample's second byte records
                            // that sample's index in markdown: block 2 with j = 5 gives 2 * 30 + 3
                            // - 1 = 62.
                            for (int j = 1; j < 61; j = j + 2)
                            {
                                dev.channels[0].data.Add(mFunction.getData2(this.buf[j], this.buf[j + 1]) / 10.0);
                                if ((this.buf[j + 1] & 1) == 1 )
                                {
                                    dev.channels[0].markdown.Add(i * 30 + (j + 1) / 2 - 1);
                                }
                            }
                        }
                    } while (!checkR && cnt < 10);
                    cnt = 0;
                    // Progress runs from 0 at block 0 to 100 at lastBlock: with lastBlock 22,
                    // block 11 reports 50.
                    backgroundWorker1.ReportProgress(100 * i / lastBlock);
                }
            }
            else if ( dev.checkdevice == "TH" )
            {
                cnt = 0;
                // TH-1B sends no block number. A request with buf[2] = 0 goes first, then the
                // buf[2] = 1 request is repeated lastBlock + 1 times.
                if (dev.productString.Contains("1B"))
                {
                    this.buf[0] = 1;
                    this.buf[1] = 4;
                    this.buf[2] = 0;
                    if (dev.ReadData(buf))
                    {

                        for (int i = 0; i <= lastBlock; i++)
                        {
                            if (backgroundWorker1.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            do
                            {
                                this.buf[0] = 1;
                                this.buf[1] = 4;
                                this.buf[2] = 1;
                                checkR = dev.ReadData(buf);
                                cnt++;
                                if (checkR)
                                {
                                    // Replies here carry 31 samples in bytes 1..62, decoded with
                                    // getData rather than getData2, and no marks are kept.
                                    for (int j = 1; j < 63; j = j + 2)
                                    {
                                        dev.channels[0].data.Add(mFunction.getData(this.buf[j], this.buf[j + 1]) / 10.0);
                                    }
                                }
                            } while (!checkR && cnt < 10);
                            cnt = 0;
                            // The two passes share the bar: with lastBlock 20, i = 10 reports 25
                            // in the first pass and 75 in the second.
                            backgroundWorker1.ReportProgress(100 * i / (lastBlock * 2));
                        }

                    }


                    cnt = 0;
                    this.buf[0] = 1;
                    this.buf[1] = 5;
                    this.buf[2] = 0;
                    if (dev.ReadData(buf))
                    {

                        for (int i = 0; i <= lastBlock; i++)
                        {
                            do
                            {
                                this.buf[0] = 1;
                                this.buf[1] = 5;
                                this.buf[2] = 1;
                                checkR = dev.ReadData(buf);
                                cnt++;
                                if (checkR)
                                {
                                    for (int j = 1; j < 63; j = j + 2)
                                    {
                                        dev.channels[1].data.Add(mFunction.getData(this.buf[j], this.buf[j + 1]) / 10.0);
                                    }
                                }
                            } while (!checkR && cnt < 10);

                            backgroundWorker1.ReportProgress(100 * i / (lastBlock * 2)+ 50);

                            cnt = 0;
                        }
                    }
                    
                }
                else
                {
                    // Other TH models read channel 0 with command 5 and channel 1 with command 12
                    // for the same block index, so both channels are filled block by block
                    // together.
                    for (int i = 0; i <= lastBlock; i++)
                    {
                        if (backgroundWorker1.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        do
                        {
                            this.buf[0] = 1;
                            this.buf[1] = 5;
                            this.buf[2] = (byte)(i / 256);
                            this.buf[3] = (byte)(i % 256);
                            checkR = dev.ReadData(buf);
                            cnt++;
                            if (checkR)
                            {
                                for (int j = 1; j < 61; j = j + 2)
                                {
                                    dev.channels[0].data.Add(mFunction.getData2(this.buf[j], this.buf[j + 1]) / 10.0);

                                    if ((this.buf[j + 1] & 1) == 1 )
                                    {
                                        // For odd j, (j - 1) / 2 equals the (j + 1) / 2 - 1 used
                                        // in the other branches, so marks get the same indices.
                                        dev.channels[0].markdown.Add(i * 30 + (j - 1) / 2 );
                                    }
                               }
                            }
                        } while (!checkR && cnt < 10);
                        cnt = 0;
                        do
                        {
                            this.buf[0] = 1;
                            this.buf[1] = 12;
                            this.buf[2] = (byte)(i / 256);
                            this.buf[3] = (byte)(i % 256);
                            checkR = dev.ReadData(buf);
                            cnt++;
                            if (checkR)
                            {
                                mFunction.get30Data(this.buf, dev.channels[1].data);
                            }
                        } while (!checkR && cnt < 10);
                        backgroundWorker1.ReportProgress(100 * i / lastBlock);
                        cnt = 0;
                    }
                }
            }
            else if (dev.checkdevice == "TV")
            {
                // TV reads channel 0 as above, and channels 1 to 3 with commands 35, 36 and 37 for
                // each block; only channel 0 keeps marks.
                for (int i = 0; i <= lastBlock; i++)
                {
                    if (backgroundWorker1.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    do
                    {
                        this.buf[0] = 1;
                        this.buf[1] = 5;
                        this.buf[2] = (byte)(i / 256);
                        this.buf[3] = (byte)(i % 256);
                        checkR = dev.ReadData(buf);
                        cnt++;
                        if (checkR)
                        {
                            for (int j = 1; j < 61; j = j + 2)
                            {
                                dev.channels[0].data.Add(mFunction.getData2(this.buf[j], this.buf[j + 1]) / 10.0);
                                
                                if ((this.buf[j + 1] & 1) == 1)
                                {
                                    dev.channels[0].markdown.Add(i * 30 + (j + 1) / 2 - 1);
                                }
                            }
                        }
                    } while (!checkR && cnt < 10);
                    cnt = 0;
                    do
                    {
                        this.buf[0] = 1;
                        this.buf[1] = 35;
                        this.buf[2] = (byte)(i / 256);
                        this.buf[3] = (byte)(i % 256);
                        checkR = dev.ReadData(buf);
                        cnt++;
                        if (checkR)
                        {
                            mFunction.get30Data2(this.buf, dev.channels[1].data);
                        }
                    } while (!checkR && cnt < 10);
                    cnt = 0;
                    do
                    {
                        this.buf[0] = 1;
                        this.buf[1] = 36;
                        this.buf[2] = (byte)(i / 256);
                        this.buf[3] = (byte)(i % 256);
                        checkR = dev.ReadData(buf);
                        cnt++;
                        if (checkR)
                        {
                            mFunction.get30Data2(this.buf, dev.channels[2].data);
                        }
                    } while (!checkR && cnt < 10);
                    cnt = 0;
                    do
                    {
                        this.buf[0] = 1;
                        this.buf[1] = 37;
                        this.buf[2] = (byte)(i / 256);
                        this.buf[3] = (byte)(i % 256);
                        checkR = dev.ReadData(buf);
                        cnt++;
                        if (checkR)
                        {
                            mFunction.get30Data2(this.buf, dev.channels[3].data);
                        }
                    } while (!checkR && cnt < 10);
                    cnt = 0;
                    backgroundWorker1.ReportProgress(100 * i / lastBlock);

                }
            }
            else if (dev.checkdevice == "HV")
            {
                // HV reads channel 1 with command 12, as TH does, and fills channels 2 to 4 from
                // commands 35 to 37.
                for (int i = 0; i <= lastBlock; i++)
                {
                    if (backgroundWorker1.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    do
                    {
                        this.buf[0] = 1;
                        this.buf[1] = 5;
                        this.buf[2] = (byte)(i / 256);
                        this.buf[3] = (byte)(i % 256);
                        checkR = dev.ReadData(buf);
                        cnt++;
                        if (checkR)
                        {
                            for (int j = 1; j < 61; j = j + 2)
                            {
                                dev.channels[0].data.Add(mFunction.getData2(this.buf[j], this.buf[j + 1]) / 10.0);

                                if ((this.buf[j + 1] & 1) == 1)
                                {
                                    dev.channels[0].markdown.Add(i * 30 + (j + 1) / 2 - 1);
                                }
                            }
                        }
                    } while (!checkR && cnt < 10);
                    cnt = 0;
                    do
                    {
                        this.buf[0] = 1;
                        this.buf[1] = 12;
                        this.buf[2] = (byte)(i / 256);
                        this.buf[3] = (byte)(i % 256);
                        checkR = dev.ReadData(buf);
                        cnt++;
                        if (checkR)
                        {
                            mFunction.get30Data(this.buf, dev.channels[1].data);
                        }
                    } while (!checkR && cnt < 10);
                    cnt = 0;
                    do
                    {
                        this.buf[0] = 1;
                        this.buf[1] = 35;
                        this.buf[2] = (byte)(i / 256);
                        this.buf[3] = (byte)(i % 256);
                        checkR = dev.ReadData(buf);
                        cnt++;
                        if (checkR)
                        {
                            mFunction.get30Data2(this.buf, dev.channels[2].data);
                        }
                    } while (!checkR && cnt < 10);
                    cnt = 0;
                    do
                    {
                        this.buf[0] = 1;
                        this.buf[1] = 36;
                        this.buf[2] = (byte)(i / 256);
                        this.buf[3] = (byte)(i % 256);
                        checkR = dev.ReadData(buf);
                        cnt++;
                        if (checkR)
                        {
                            mFunction.get30Data2(this.buf, dev.channels[3].data);
                        }
                    } while (!checkR && cnt < 10);
                    cnt = 0;
                    do
                    {
                        this.buf[0] = 1;
                        this.buf[1] = 37;
                        this.buf[2] = (byte)(i / 256);
                        this.buf[3] = (byte)(i % 256);
                        checkR = dev.ReadData(buf);
                        cnt++;
                        if (checkR)
                        {
                            mFunction.get30Data2(this.buf, dev.channels[4].data);
                        }
                    } while (!checkR && cnt < 10);
                    cnt = 0;
                    backgroundWorker1.ReportProgress(100 * i / lastBlock);

                }
            }


            // Wrapped memory whose end mark was not read (its block failed) has no write position to
            // rotate at, so its samples are kept in the order read, as unwrapped ones are.
            if (dev.continu_Mem_count != 0 && dev.channels[0].data.Contains(1631.9)) // remove the end of data
            {
                List<double> tmp;
                int lastIndex = 0;
                // Every position of exactly 1631.9 in channel 0 is listed, unlike the >= test used
                // for unwrapped data. These positions from channel 0 are used to cut and rotate
                // every channel.
                List<int> maxIndex = Enumerable.Range(0, dev.channels[0].data.Count).Where(i => dev.channels[0].data[i] == 1631.9).ToList();
                int len = dev.channels[0].data.Count;
                // Everything from the second end value onward is dropped from every channel, using
                // channel 0's count for the length.
                if (maxIndex.Count > 1)
                {
                    for (int n = 0; n < dev.channels.Count; n++)
                    {
                        dev.channels[n].data.RemoveRange(maxIndex[1], len - maxIndex[1]);
                    }
                }

                // The samples before the first end value move behind the rest, and the end value
                // itself is removed. With 500 samples and the end value at 100, 399 remain after
                // the removal, lastIndex becomes 399, and appending the first 100 gives 499.
                tmp = dev.channels[0].data.GetRange(0, maxIndex[0]);

                dev.channels[0].data.RemoveRange(0, maxIndex[0] + 1);

                lastIndex = dev.channels[0].data.Count;
                dev.channels[0].data.AddRange(tmp);
                // The other channels are rotated at channel 0's end-value position, so a sample
                // index means the same moment in every channel.
                if (dev.channels.Count > 1)
                {
                    for (int n = 1; n < dev.channels.Count; n++)
                    {
                        tmp = dev.channels[n].data.GetRange(0, maxIndex[0]);
                        dev.channels[n].data.RemoveRange(0, maxIndex[0] + 1);
                        dev.channels[n].data.AddRange(tmp);
                    }
                }

                // Marks are in ascending order because they were added block by block, so the
                // first mark at or past eepromdatasize - 1 is dropped along with all later ones.
                for ( int i = 0; i < dev.channels[0].markdown.Count; i++ )
                {
                    if (dev.channels[0].markdown[i] >= dev.eepromdatasize - 1)
                    {
                        dev.channels[0].markdown.RemoveRange(i, dev.channels[0].markdown.Count - i);
                        break;
                    }
                }

                for ( int i = 0; i < dev.channels[0].markdown.Count; i++)
                {
                    // A mark on the end-value sample would point at a removed sample; Remove drops
                    // the first mark with that value.
                    if (dev.channels[0].markdown[i] == maxIndex[0])
                    {
                        dev.channels[0].markdown.Remove(maxIndex[0]);
                    }
                }


                // Mark indices are remapped to the rotated order, so each still points at its
                // sample. With maxIndex[0] = 100 and lastIndex = 400, a mark at 40 becomes 440 and a
                // mark at 150 becomes 49.
                for (int i = 0; i < dev.channels[0].markdown.Count; i++)
                {
                    if (dev.channels[0].markdown[i] < maxIndex[0])
                    {
                        dev.channels[0].markdown[i] = dev.channels[0].markdown[i] + lastIndex;
                    }
                    else
                    {
                        dev.channels[0].markdown[i] = dev.channels[0].markdown[i] - maxIndex[0] - 1;
                    }
                }




                // This equals intervalTime * ((continu_Mem_count - 1) * (eepromdatasize - 1) +
                // maxIndex[0] + 1). With a count of 1, maxIndex[0] = 100 and 60 s, startRecord is
                // 6060 s after starttime.
                double temptime = dev.continu_Mem_count * dev.eepromdatasize * dev.intervalTime + dev.intervalTime + dev.intervalTime * (maxIndex[0] + 1) - dev.continu_Mem_count * dev.intervalTime - dev.eepromdatasize * dev.intervalTime;
                dev.startRecord = dev.starttime.AddSeconds(temptime);
            }
            else
            {
                // Unwrapped data is cut at the first value of 1631.9 or more, and each channel is
                // cut at that index using its own count.
                List<int> maxIndex = Enumerable.Range(0, dev.channels[0].data.Count).Where(i => dev.channels[0].data[i] >= 1631.9).ToList();
                if (maxIndex.Count > 0)
                {
                    int from = maxIndex[0];
                    for (int n = 0; n < dev.channels.Count; n++)
                    {
                        dev.channels[n].data.RemoveRange(from, dev.channels[n].data.Count - from);
                    }
                }

                // Marks past the last kept sample are dropped. FindIndex finds the first such
                // mark, and the rest follow it in ascending order.
                int newIndex = dev.channels[0].markdown.FindIndex(x => x > dev.channels[0].data.Count - 1);
                if (newIndex != -1)
                {
                    dev.channels[0].markdown.RemoveRange(newIndex, dev.channels[0].markdown.Count - newIndex);
                }


                dev.startRecord = dev.starttime;
            }

            // A stop time in the year 2001 is replaced by the time of the last sample: 500 samples
            // at 60 s give startRecord plus 29940 s.
            if ( dev.stoptime.Year == 2001)
            {
                dev.stoptime = dev.startRecord.AddSeconds(dev.intervalTime * (dev.channels[0].data.Count - 1));
            }
            
        }

        /// <summary>
        /// Runs on the UI thread, so the bar and the title can be set directly; a value of 45 shows
        /// as Reading...45%.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            this.progressBar1.Value = e.ProgressPercentage;
            this.Text = "Reading..."+e.ProgressPercentage.ToString()+"%";
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Cancelled is true whenever DoWork set e.Cancel, which covers read failures and close
        /// requests, so those paths close with no further message here. Error is set when DoWork
        /// threw.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                Close();
            }
            else if (e.Error != null)
            {
                // The read stopped midway: its samples are neither saved nor charted.
                System.Windows.Forms.MessageBox.Show(rm.GetString("read_data_fail", cul));
                Close();
            }
            else
            {
                if (dev.channels[0].data.Count > 0)
                {
                    // The suggested name is the current time as yyyy_MM_dd_HH_mm_ss followed by
                    // the serial number. ShowDialog blocks until the user picks a file or
                    // dismisses the dialog, and saving happens in FileOk.
                    saveFileDialog1.FileName = string.Format("{0:yyyy_MM_dd_HH_mm_ss}_{1}", DateTime.Now, dev.serial_number); 
                    saveFileDialog1.ShowDialog();
                    // The chart opens whatever the dialog result was, on the same Device, as a
                    // child of the open frmMain window.
                    frmGraph frmg = new frmGraph(dev,"");
                    frmg.MdiParent = System.Windows.Forms.Application.OpenForms["frmMain"];
                    frmg.Show();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(rm.GetString("empty_data", cul));
                }
                Close();
            }
        }

        /// <summary>
        /// A close during the read only requests cancellation. The worker stops at its next block
        /// check, RunWorkerCompleted sees Cancelled and calls Close again, and that close goes
        /// through because the worker is no longer busy.
        /// </summary>
        private void frmProgess_Bar_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.backgroundWorker1.IsBusy)
            {
                this.backgroundWorker1.CancelAsync();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// fileName is set before serializing, so the saved Device carries its own path.
        /// FileMode.Create replaces any existing file, and the stream is closed in finally whether
        /// or not Serialize throws.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            dev.fileName = saveFileDialog1.FileName;

            System.IO.Stream stream1 = System.IO.File.Open(dev.fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter1 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            try
            {
                formatter1.Serialize(stream1, dev);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(rm.GetString("save_file_fai", cul));
            }
            finally
            {
                stream1.Close();
            }
            
        }

        /// <summary>
        /// Closes the device unless isClose says it is already closed. This runs on every close,
        /// including the early ones in Load.
        /// </summary>
        private void frmProgess_Bar_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if(!dev.isClose)
            {
                dev.close();
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the bar, the worker and the dialog, and wires every handler used here;
        /// cancellation support is turned on later, in Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgess_Bar));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.progressBar1.ForeColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.UseWaitCursor = true;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // frmProgess_Bar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.progressBar1);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgess_Bar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProgess_Bar_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProgess_Bar_FormClosed);
            this.Load += new System.EventHandler(this.frmProgess_Bar_Load);
            this.ResumeLayout(false);
        }
    }
}
