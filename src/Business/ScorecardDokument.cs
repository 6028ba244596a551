using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using PeltaNor.Alrerio.Scorecard.Model;

namespace PeltaNor.Alrerio.Scorecard.Business
{
    /// <summary>
    /// Scorecard-Dokument: je Team und Berichtszeitraum eine Spalte, je Team-Indikator eine Zeile
    /// mit einem Wert je Spalte, dazu Kosten und Manko je Spalte. Wird als XML-Datei gespeichert.
    /// </summary>
    public class ScorecardDokument
    {
        public ScorecardDokument()
        {
            Spalten = new List<string>();
            Zeilen = new List<ScorecardZeile>();
            TeamKosten = new List<SpaltenWert>();
            TeamManko = new List<SpaltenWert>();
        }

        /// <summary>
        /// Schlüssel der Spalten, je Team und Berichtszeitraum einer
        /// </summary>
        public List<string> Spalten { get; set; }

        public List<ScorecardZeile> Zeilen { get; set; }

        public List<SpaltenWert> TeamKosten { get; set; }

        public List<SpaltenWert> TeamManko { get; set; }

        public static ScorecardDokument Laden(string pfad)
        {
            using (FileStream datei = File.OpenRead(pfad))
            {
                return (ScorecardDokument)new XmlSerializer(typeof(ScorecardDokument)).Deserialize(datei);
            }
        }

        public void Speichern(string pfad)
        {
            using (FileStream datei = File.Create(pfad))
            {
                new XmlSerializer(typeof(ScorecardDokument)).Serialize(datei, this);
            }
        }

        /// <summary>
        /// Baut Spalten und Zeilen aus den Zeilen der Sicht vwScorecardTeam. Nur Team-Indikatoren
        /// (Typ 0) zählen; mehrere Formulare eines Teams im selben Zeitraum ergeben ihren
        /// Mittelwert.
        /// </summary>
        public static ScorecardDokument Importieren(IEnumerable<vwScorecardTeam> sichtZeilen, IEnumerable<Teams> teams)
        {
            Dictionary<int, string> teamTitel = teams.ToDictionary(t => t.TeamID, t => t.Titel);
            List<vwScorecardTeam> werte = sichtZeilen.Where(e => e.Typ == 0).ToList();
            Func<vwScorecardTeam, string> spalte = e => teamTitel[e.TeamID] + " " + e.Titel;

            ScorecardDokument dokument = new ScorecardDokument();
            dokument.Spalten = werte.OrderBy(e => teamTitel[e.TeamID]).ThenBy(e => e.DatumVon).Select(spalte).Distinct().ToList();
            foreach (var indikator in werte.GroupBy(e => new { e.Bereich, e.Sortierung, e.Beschreibung }).OrderBy(g => g.Key.Bereich).ThenBy(g => g.Key.Sortierung))
            {
                ScorecardZeile zeile = new ScorecardZeile { Bereich = indikator.Key.Bereich, Sortierung = indikator.Key.Sortierung, Beschreibung = indikator.Key.Beschreibung, Ziel = indikator.First().Ziel };
                foreach (var zelle in indikator.GroupBy(spalte))
                    zeile[zelle.Key] = zelle.Average(e => e.Wert);
                dokument.Zeilen.Add(zeile);
            }
            return dokument;
        }
    }

    /// <summary>
    /// Eine Zeile der Scorecard: ein Team-Indikator mit seinem Wert je Spalte
    /// </summary>
    public class ScorecardZeile
    {
        public ScorecardZeile()
        {
            Werte = new List<SpaltenWert>();
        }

        public char Bereich { get; set; }

        public int? Sortierung { get; set; }

        public string Beschreibung { get; set; }

        public decimal? Ziel { get; set; }

        public List<SpaltenWert> Werte { get; set; }

        /// <summary>
        /// Wert der Spalte; null, wenn die Spalte keinen Wert hat
        /// </summary>
        public decimal? this[string spalte]
        {
            get
            {
                SpaltenWert wert = Werte.FirstOrDefault(w => w.Spalte == spalte);
                return wert != null ? wert.Wert : null;
            }
            set
            {
                SpaltenWert wert = Werte.FirstOrDefault(w => w.Spalte == spalte);
                if (wert == null)
                    Werte.Add(wert = new SpaltenWert { Spalte = spalte });
                wert.Wert = value;
            }
        }
    }

    /// <summary>
    /// Wert einer Spalte (Team und Berichtszeitraum)
    /// </summary>
    public class SpaltenWert
    {
        public string Spalte { get; set; }

        public decimal? Wert { get; set; }
    }
}
