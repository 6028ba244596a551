/*
 * Loads the embedded ScorecardReport.rdlc from the assembly holding vwScorecardTeam and checks it
 * against the code. It must have a Teams parameter and exactly the data sets vwScorecardHaus and
 * vwScorecardTeam. Every DataField must name a public property of the matching view class, and
 * every Tablix must read one of those data sets.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using PeltaNor.Alrerio.Scorecard.Model;
using Xunit;

namespace PeltaNor.Alrerio.Scorecard.Tests
{
    public class ScorecardReportTests
    {
        [Fact]
        public void BerichtsdefinitionPasstZuParameterDatenquellenUndSichten()
        {
            // Dieselbe Suche wie AnzScorecardExecuted
            Assembly programm = typeof(vwScorecardTeam).Assembly;
            // First throws if no resource name ends in ScorecardReport.rdlc, failing the test
            // before any XML is read.
            string resourceName = programm.GetManifestResourceNames().Where(resource => resource.EndsWith("ScorecardReport.rdlc")).First();
            XDocument bericht;
            using (Stream reportStream = programm.GetManifestResourceStream(resourceName))
                bericht = XDocument.Load(reportStream);

            // Elements are matched by LocalName so the checks don't depend on the report's XML
            // namespace.
            Assert.Contains(bericht.Descendants().Where(e => e.Name.LocalName == "ReportParameter"), p => (string)p.Attribute("Name") == "Teams");
            // ToDictionary throws on a duplicate data set name.
            var dataSets = bericht.Descendants().Where(e => e.Name.LocalName == "DataSet").ToDictionary(d => (string)d.Attribute("Name"));
            Assert.Equal(new[] { "vwScorecardHaus", "vwScorecardTeam" }, dataSets.Keys.OrderBy(k => k));
            foreach (var sicht in new[] { typeof(vwScorecardTeam), typeof(vwScorecardHaus) })
                foreach (XElement feld in dataSets[sicht.Name].Descendants().Where(e => e.Name.LocalName == "DataField"))
                    Assert.True(sicht.GetProperty(feld.Value) != null, sicht.Name + " hat kein Feld " + feld.Value);
            // Jede Tabelle des Berichts liest eine der beiden Datenquellen.
            Assert.All(bericht.Descendants().Where(e => e.Name.LocalName == "DataSetName" && e.Parent.Name.LocalName == "Tablix"), d => Assert.Contains(d.Value, dataSets.Keys));
        }
    }
}
