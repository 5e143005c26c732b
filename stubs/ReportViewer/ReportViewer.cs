// A plain stand-in for the report viewer (namespace Microsoft.Reporting.WinForms), written for this
// program because no registry serves the real one. It holds only the members the program calls.
// LocalReport reads the rdlc that ReportEmbeddedResource names from the assembly that set the name;
// an unknown name, a parameter the rdlc does not declare, a declared parameter left without a value
// or a data set left without a data source throw, as the real viewer refuses them. RefreshReport
// shows, in a read-only text box, the parameters' values and, for each data set of the rdlc, a row
// per item of its data source with the values of the rdlc's fields; above it the rdlc's external
// image, when external images are enabled. It lays out no page and evaluates no other expression.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum PageCountMode { Estimate, Actual }

    /// <summary>Thrown when a local report cannot be processed; the message says why.</summary>
    public class LocalProcessingException : Exception
    {
        public LocalProcessingException(string message) : base(message) { }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Value = value; }
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name, object dataSourceValue) { Name = name; Value = dataSourceValue; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ServerReport
    {
        public string BearerToken { get; set; }
    }

    public class LocalReport
    {
        string resource;
        Assembly owner;
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();
        public bool EnableExternalImages { get; set; }

        /// <summary>Name of the rdlc, embedded in the assembly whose code sets this name.</summary>
        public string ReportEmbeddedResource
        {
            get { return resource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { resource = value; owner = Assembly.GetCallingAssembly(); values.Clear(); }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            var declared = Declared(Definition()).Select(p => (string)p.Attribute("Name")).ToList();
            foreach (ReportParameter p in parameters)
            {
                if (!declared.Contains(p.Name))
                    throw new LocalProcessingException("An attempt was made to set the report parameter '" + p.Name + "', which the report '" + resource + "' does not define.");
                values[p.Name] = p.Value;
            }
        }

        static IEnumerable<XElement> All(XContainer x, string name) { return x.Descendants().Where(e => e.Name.LocalName == name); }
        static string Child(XElement x, string name) { return x.Elements().Where(e => e.Name.LocalName == name).Select(e => e.Value).FirstOrDefault(); }
        static IEnumerable<XElement> Declared(XDocument d) { return All(d, "ReportParameter"); }

        XDocument Definition()
        {
            Stream s = resource == null || owner == null ? null : owner.GetManifestResourceStream(resource);
            if (s == null)
                throw new LocalProcessingException("The report definition '" + resource + "' is not embedded in " + (owner == null ? "any assembly" : owner.GetName().Name) + ".");
            using (s)
                return XDocument.Load(s);
        }

        /// <summary>Processes the report into what RefreshReport shows.</summary>
        internal (Dictionary<string, string> parameters, Dictionary<string, List<Dictionary<string, object>>> rows, string image) Process()
        {
            XDocument d = Definition();
            var parameters = new Dictionary<string, string>();
            foreach (XElement p in Declared(d))
            {
                string name = (string)p.Attribute("Name"), value;
                if (!values.TryGetValue(name, out value))
                {
                    XElement def = All(p, "Value").FirstOrDefault();
                    if (def == null)
                        throw new LocalProcessingException("The report parameter '" + name + "' of '" + resource + "' is missing a value.");
                    value = def.Value;
                }
                parameters[name] = value;
            }
            var rows = new Dictionary<string, List<Dictionary<string, object>>>();
            foreach (XElement set in All(d, "DataSet"))
            {
                string name = (string)set.Attribute("Name");
                ReportDataSource source = DataSources.FirstOrDefault(s => s.Name == name);
                if (source == null)
                    throw new LocalProcessingException("No data source instance has been supplied for the data set '" + name + "' of '" + resource + "'.");
                var fields = All(set, "Field").Select(f => new { Name = (string)f.Attribute("Name"), Data = Child(f, "DataField") }).ToList();
                var list = new List<Dictionary<string, object>>();
                foreach (object item in Items(source.Value))
                {
                    var row = new Dictionary<string, object>();
                    foreach (var f in fields)
                    {
                        PropertyInfo prop = f.Data == null ? null : item.GetType().GetProperty(f.Data);
                        row[f.Name] = prop == null ? "#Error" : prop.GetValue(item, null);
                    }
                    list.Add(row);
                }
                rows[name] = list;
            }
            string image = All(d, "Image").Where(i => EnableExternalImages && Child(i, "Source") == "External").Select(i => Child(i, "Value")).FirstOrDefault();
            Match m = Regex.Match(image ?? "", @"^=Parameters!(\w+)\.Value$");
            return (parameters, rows, m.Success ? parameters[m.Groups[1].Value] : image);
        }

        static IEnumerable Items(object value)
        {
            return value == null ? new object[0] : value is IEnumerable && !(value is string) ? (IEnumerable)value : new[] { value };
        }
    }

    public class ReportViewer : Control
    {
        readonly TextBox text = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f) };
        readonly PictureBox picture = new PictureBox { Dock = DockStyle.Top, Height = 0, SizeMode = PictureBoxSizeMode.Zoom };

        public ReportViewer()
        {
            Controls.Add(text);
            Controls.Add(picture);
        }

        public LocalReport LocalReport { get; } = new LocalReport();
        public ServerReport ServerReport { get; } = new ServerReport();
        public PageCountMode PageCountMode { get; set; }

        /// <summary>What the last RefreshReport showed: the parameters' values by name.</summary>
        public Dictionary<string, string> ShownParameters { get; private set; } = new Dictionary<string, string>();
        /// <summary>What the last RefreshReport showed: per data set, a row per item, field name to value.</summary>
        public Dictionary<string, List<Dictionary<string, object>>> ShownRows { get; private set; } = new Dictionary<string, List<Dictionary<string, object>>>();
        /// <summary>The text on screen.</summary>
        public string ShownText { get { return text.Text; } }

        public void RefreshReport()
        {
            var report = LocalReport.Process();
            ShownParameters = report.parameters;
            ShownRows = report.rows;

            var sb = new StringBuilder();
            string missing = ShowImage(report.image);
            if (missing != null)
                sb.AppendLine("(image not found: " + missing + ")").AppendLine();
            if (ShownParameters.Count > 0)
            {
                sb.AppendLine("Parameters");
                Table(sb, ShownParameters.Select(p => new[] { p.Key, p.Value }).ToList());
                sb.AppendLine();
            }
            foreach (var set in ShownRows)
            {
                sb.AppendLine(set.Key + " (" + set.Value.Count + " rows)");
                var lines = new List<string[]>();
                if (set.Value.Count > 0)
                    lines.Add(set.Value[0].Keys.ToArray());
                lines.AddRange(set.Value.Select(r => r.Values.Select(v => Convert.ToString(v)).ToArray()));
                Table(sb, lines);
                sb.AppendLine();
            }
            text.Text = sb.ToString();
        }

        // Shows the image of the file the path or file URI names; gives the path back if there is no such file.
        string ShowImage(string path)
        {
            if (picture.Image != null) { picture.Image.Dispose(); picture.Image = null; }
            picture.Height = 0;
            if (string.IsNullOrEmpty(path))
                return null;
            Uri uri;
            string file = Uri.TryCreate(path, UriKind.Absolute, out uri) && uri.IsFile ? uri.LocalPath : path;
            if (!File.Exists(file))
                return path;
            picture.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(file)));
            picture.Height = Math.Max(100, Height / 2);
            return null;
        }

        static void Table(StringBuilder sb, List<string[]> lines)
        {
            if (lines.Count == 0) return;
            int[] widths = Enumerable.Range(0, lines[0].Length).Select(c => lines.Max(l => (l[c] ?? "").Length)).ToArray();
            foreach (string[] l in lines)
                sb.AppendLine("  " + string.Join(" | ", l.Select((v, c) => (v ?? "").PadRight(widths[c]))).TrimEnd());
        }
    }
}
