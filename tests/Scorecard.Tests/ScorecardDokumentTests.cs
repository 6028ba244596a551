/*
 * Covers the scorecard document from import through file storage to the team and area reports and
 * their semicolon export. Two helpers build the inputs. SichtZeile makes a view row fixed to
 * period 1, titled Q1, with target 3. Dokument builds a two-column document whose K row has both
 * values and whose F row has only A Q1, so each test starts from known points.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using PeltaNor.Alrerio.Scorecard.Bericht;
using PeltaNor.Alrerio.Scorecard.Business;
using PeltaNor.Alrerio.Scorecard.Model;
using PeltaNor.Alrerio.Scorecard.ViewModel;
using Xunit;

namespace PeltaNor.Alrerio.Scorecard.Tests
{
    /// <summary>
    /// Scorecard-Dokument: Import, Datei, Berichte und Export
    /// </summary>
    public class ScorecardDokumentTests
    {
        private static vwScorecardTeam SichtZeile(int typ, int formID, int teamID, char bereich, string indikator, decimal? wert)
        {
            return new vwScorecardTeam { Typ = typ, FormID = formID, TeamID = teamID, ZeitraumID = 1, Titel = "Q1", DatumVon = new DateTime(2026, 1, 1), Bereich = bereich, Sortierung = 1, Beschreibung = indikator, Ziel = 3, Wert = wert };
        }

        private static ScorecardDokument Dokument()
        {
            ScorecardDokument dokument = new ScorecardDokument { Spalten = new List<string> { "A Q1", "B Q1" } };
            ScorecardZeile kunden = new ScorecardZeile { Bereich = 'K', Sortierung = 1, Beschreibung = "Zufriedenheit", Ziel = 3 };
            kunden["A Q1"] = 3;
            kunden["B Q1"] = 2.5m;
            ScorecardZeile finanzen = new ScorecardZeile { Bereich = 'F', Sortierung = 1, Beschreibung = "Umsatz", Ziel = 10 };
            finanzen["A Q1"] = 12;
            dokument.Zeilen.Add(kunden);
            dokument.Zeilen.Add(finanzen);
            return dokument;
        }

        /// <summary>
        /// Typ 1 rows are dropped, and column names combine team title and period title. Team 1 has
        /// two forms with 2 and 4, so A Q1 holds the mean 3, and team 2 gives B Q1 its single value
        /// 5. All remaining rows share one indicator, giving a single line.
        /// </summary>
        [Fact]
        public void ImportNimmtNurTyp0MitEinerSpalteJeTeamUndZeitraumUndDemMittelwert()
        {
            var sicht = new[]
            {
                SichtZeile(0, 1, 1, 'K', "Zufriedenheit", 2),
                SichtZeile(0, 2, 1, 'K', "Zufriedenheit", 4),
                SichtZeile(0, 3, 2, 'K', "Zufriedenheit", 5),
                SichtZeile(1, 1, 1, 'Z', "Ziel 1", 9),
            };
            var teams = new[] { new Teams { TeamID = 1, Titel = "A" }, new Teams { TeamID = 2, Titel = "B" } };

            ScorecardDokument dokument = ScorecardDokument.Importieren(sicht, teams);

            Assert.Equal(new[] { "A Q1", "B Q1" }, dokument.Spalten);
            ScorecardZeile zeile = Assert.Single(dokument.Zeilen);
            Assert.Equal(3m, zeile["A Q1"]);
            Assert.Equal(5m, zeile["B Q1"]);
            Assert.Equal(3m, zeile.Ziel);
        }

        /// <summary>
        /// Round trip through a temporary file. The values, Bereich, a cell never set (F in B Q1)
        /// staying null, and the TeamKosten and TeamManko entries must all come back.
        /// </summary>
        [Fact]
        public void GespeichertesDokumentLaedtMitWertenKostenUndManko()
        {
            ScorecardDokument dokument = Dokument();
            dokument.TeamKosten.Add(new SpaltenWert { Spalte = "A Q1", Wert = 1500 });
            dokument.TeamManko.Add(new SpaltenWert { Spalte = "B Q1", Wert = 2 });
            string pfad = Path.GetTempFileName();
            try
            {
                dokument.Speichern(pfad);
                ScorecardDokument geladen = ScorecardDokument.Laden(pfad);

                Assert.Equal(dokument.Spalten, geladen.Spalten);
                Assert.Equal(2.5m, geladen.Zeilen[0]["B Q1"]);
                Assert.Equal('F', geladen.Zeilen[1].Bereich);
                Assert.Null(geladen.Zeilen[1]["B Q1"]);
                Assert.Equal(1500m, geladen.TeamKosten.Single().Wert);
                Assert.Equal(2m, geladen.TeamManko.Single(m => m.Spalte == "B Q1").Wert);
            }
            finally
            {
                File.Delete(pfad);
            }
        }

        [Fact]
        public void BerichteZaehlenDiePunkteDesBereichsBeiErreichtemZiel()
        {
            ScorecardDokument dokument = Dokument();
            // F ist nicht zugeordnet und zählt 1 Punkt.
            Dictionary<char, int> punkte = ScorecardBericht.PunkteLesen("K=5;P=2");

            // For A Q1, K 3 meets target 3 for 5 points and F 12 meets 10 for 1, a total of 6. For
            // B Q1, K 2.5 misses and F is empty, so the score is 0.
            DataTable team = ScorecardBericht.TeamLevel(dokument, punkte);
            Assert.Equal(6, team.Rows[0]["Punkte"]);
            Assert.Equal(0, team.Rows[1]["Punkte"]);

            DataTable bereich = ScorecardBericht.BereichLevel(dokument, punkte);
            // There is one column per area, with F ahead of K although the document lists K first,
            // each holding that area's points per team column.
            Assert.Equal(new[] { "Team", "F", "K" }, bereich.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { "A Q1", 1, 5 }, bereich.Rows[0].ItemArray);
            Assert.Equal(new object[] { "B Q1", 0, 0 }, bereich.Rows[1].ItemArray);
        }

        [Fact]
        public void ExportSchreibtZeilenUndSpaltenDesBerichts()
        {
            ScorecardDokument dokument = Dokument();
            dokument.TeamKosten.Add(new SpaltenWert { Spalte = "A Q1", Wert = 1500 });
            string pfad = Path.GetTempFileName();
            try
            {
                // With an empty points map each met target counts 1, so A Q1 scores 2. The cost is
                // written through decimal-to-string conversion, and a missing cost or Manko leaves
                // an empty field.
                ScorecardBericht.Exportieren(ScorecardBericht.TeamLevel(dokument, new Dictionary<char, int>()), pfad);
                string[] zeilen = File.ReadAllLines(pfad);

                Assert.Equal(new[] { "Team;Punkte;Kosten;Manko", "A Q1;2;" + 1500m + ";", "B Q1;0;;" }, zeilen);
            }
            finally
            {
                File.Delete(pfad);
            }
        }

        /// <summary>
        /// The stale Alt cost entry is dropped and A Q1 gains an entry with no value. This leaves
        /// one TeamKosten and one TeamManko entry per column in column order, while 700 for B Q1
        /// survives.
        /// </summary>
        [Fact]
        public void SpaltenAktualisierenHaeltJeSpalteEinenKostenUndMankoEintrag()
        {
            AlrerioScorecardViewModel vm = new AlrerioScorecardViewModel { Punkte = new Dictionary<char, int>() };
            ScorecardDokument dokument = Dokument();
            dokument.TeamKosten.Add(new SpaltenWert { Spalte = "B Q1", Wert = 700 });
            dokument.TeamKosten.Add(new SpaltenWert { Spalte = "Alt", Wert = 1 });
            vm.Dokument = dokument;
            vm.TeamBerichtErstellen();

            Assert.Equal(new[] { "A Q1", "B Q1" }, vm.TeamKosten.Select(k => k.Spalte));
            Assert.Equal(new decimal?[] { null, 700 }, vm.TeamKosten.Select(k => k.Wert));
            Assert.Equal(new[] { "A Q1", "B Q1" }, vm.TeamManko.Select(k => k.Spalte));

            // Raising B Q1 in the first row to 3 meets its target of 3. After refreshing the
            // selected columns, that team scores 1 point and the report picks up the edited Manko
            // 4, while the cost stays 700.
            vm.Zeilen[0]["B Q1"] = 3;
            vm.TeamManko[1].Wert = 4;
            vm.SelektierteSpaltenAktualisieren();
            Assert.Equal(1, vm.Bericht.Rows[1]["Punkte"]);
            Assert.Equal(4m, vm.Bericht.Rows[1]["Manko"]);
            Assert.Equal(700m, vm.TeamKosten[1].Wert);
        }
    }
}
