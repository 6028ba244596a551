// Stand-in for Microsoft's ReportViewer control (Microsoft.Reporting.WinForms), which no package
// registry here serves. It renders nothing: it keeps the report definition, the parameters and
// the data sources it is given and lists them as plain text. It can neither print nor export.
// On Windows the real control takes its place and renders, prints and exports the report.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }

    public enum ZoomMode { FullPage, PageWidth, Percent }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public string Value { get; private set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, IEnumerable value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public IEnumerable Value { get; private set; }
    }

    public class RenderingExtension
    {
        public string Name { get; set; }
    }

    public class ReportViewerStatus
    {
        public bool CanPrint { get; set; }
        public bool CanExport { get; set; }
    }

    public class LocalReport
    {
        public LocalReport()
        {
            DataSources = new List<ReportDataSource>();
            Parameters = new List<ReportParameter>();
        }

        public XDocument Definition { get; private set; }
        public IList<ReportDataSource> DataSources { get; private set; }
        public IList<ReportParameter> Parameters { get; private set; }

        public void LoadReportDefinition(Stream report)
        {
            Definition = XDocument.Load(report);
        }

        public void SetParameters(ReportParameter parameter)
        {
            Parameters.Add(parameter);
        }

        public RenderingExtension[] ListRenderingExtensions()
        {
            // The stand-in renders nothing, so it offers no format.
            return new RenderingExtension[0];
        }

        /// <summary>
        /// The kept report as plain text: parameters, then each data source with its rows.
        /// </summary>
        public string AlsText()
        {
            StringBuilder text = new StringBuilder();
            foreach (ReportParameter p in Parameters)
                text.AppendLine(p.Name + ": " + p.Value);
            foreach (ReportDataSource ds in DataSources)
            {
                text.AppendLine().AppendLine(ds.Name);
                foreach (object row in ds.Value)
                    text.AppendLine(String.Join("; ", row.GetType().GetProperties().Select(p => Convert.ToString(p.GetValue(row, null)))));
            }
            return text.ToString();
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox _anzeige = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            CurrentStatus = new ReportViewerStatus();
            Controls.Add(_anzeige);
        }

        public LocalReport LocalReport { get; private set; }
        public ReportViewerStatus CurrentStatus { get; private set; }
        public DisplayMode DisplayMode { get; private set; }
        public ZoomMode ZoomMode { get; set; }
        public bool ShowToolBar { get; set; }

        public void SetDisplayMode(DisplayMode mode)
        {
            DisplayMode = mode;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Shown once the host displays the control, after the report has been filled.
            _anzeige.Text = LocalReport.AlsText();
            base.OnLoad(e);
        }

        public DialogResult PrintDialog()
        {
            throw new NotSupportedException("Der Platzhalter des ReportViewers kann nicht drucken.");
        }

        public void ExportDialog(RenderingExtension extension)
        {
            throw new NotSupportedException("Der Platzhalter des ReportViewers kann nicht exportieren.");
        }
    }
}
