/*
 * Declares two plain data holders with public auto-properties and no behavior. One carries a
 * single set of summary figures and a flag; the other carries one row of readings. Each has its
 * own unit string.
 */
using System;

using System.Drawing.Imaging;

using System.Windows.Forms;
using System.Data.SqlClient;

using System.Net.Sockets;
using Microsoft.Reporting.WinForms;
using System.Net.Mail;
using System.Net.NetworkInformation;

namespace IxreRen
{
    /// <summary>
    /// Every property starts at its type default (false, 0.0 or null) until a caller sets it, and
    /// nothing here computes or checks the values.
    /// </summary>
    public class reportSum
    {
        public bool alarmStt { get; set; }
        public Double maxAlarm { get; set; }
        public Double minAlarm { get; set; }
        public Double average { get; set; }
        public Double median { get; set; }

        public Double standartDeviation { get; set; }
        public Double degreeBelow { get; set; }
        public Double degreeAbove { get; set; }
        public string timeLow { get; set; }
        public string timehigh { get; set; }
        public string timenoAlarm { get; set; }
        public Double lowest { get; set; }
        public Double highest { get; set; }

        public string mkt { get; set; }
        public string unit { get; set; }

        public string name { get; set; }
    }

    public class reportData
    {
        /// <summary>
        /// The date and elapsed fields are strings, so formatting and parsing are left to whoever
        /// fills or reads them.
        /// </summary>
        public string xdate { get; set; }
        public string eclapsed { get; set; }

        public double temp { get; set; }
        public double humid { get; set; }
        public double vibX { get; set; }
        public double vibY { get; set; }
        public double vibZ { get; set; }
        public string unit { get; set; }
        public string checkdevice { get; set; }
    }
}
