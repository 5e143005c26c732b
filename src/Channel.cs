using System;
using System.Collections.Generic;
using System.Drawing;

namespace IxreRen
{
    /// <summary>
    /// One measured quantity of a logger: its unit code (C, F, H, X, Y or Z), alarm limits, the
    /// recorded samples, the sample indexes that carry a download mark, the line colour and the
    /// last live reading.
    /// </summary>
    [Serializable]
    public class Channel
    {
        public string unit { get; set; }
        public bool alarmSTT { get; set; }
        public double alarmMax { get; set; }
        public double alarmMin { get; set; }
        public List<double> data { get; set; }
        public List<int> markdown { get; set; }
        public Color LineColor { get; set; }
        public double curent_value { get; set; }
    }
}
