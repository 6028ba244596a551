/*
 * Computes point reports from a ScorecardDokument and writes them as CSV. PunkteLesen and
 * PunkteSchreiben convert between the settings string and a dictionary from Bereich code to
 * points. The private Punkte method counts, for one document column, the rows whose value reaches
 * their Ziel and weights each of them by its Bereich. TeamLevel and BereichLevel each build a
 * DataTable with one row per document column. Exportieren writes either table as
 * semicolon-separated lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using PeltaNor.Alrerio.Scorecard.Business;

namespace PeltaNor.Alrerio.Scorecard.Bericht
{
    /// <summary>
    /// Berichte zum Scorecard-Dokument. Ein Indikator bringt die Punkte seines Bereichs, wenn sein
    /// Wert sein Ziel erreicht; ohne Punkt-Zuordnung zählt ein Bereich 1 Punkt.
    /// </summary>
    public static class ScorecardBericht
    {
        /// <summary>
        /// Liest die Punkt-Zuordnung der Einstellungen, z. B. "K=3;F=2".
        /// </summary>
        public static Dictionary<char, int> PunkteLesen(string punktZuordnung)
        {
            // Example: "K=3;F=2" splits into "K=3" and "F=2", and each part splits at '=' to give
            // 'K'→3 and 'F'→2. Only the first character of the left part is the key, so "KX=3"
            // also gives 'K'. A null or empty string gives an empty dictionary. An entry without
            // '=', with an empty key or with a non-numeric value throws, and so does a Bereich
            // letter that appears twice (from ToDictionary).
            return (punktZuordnung ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                                         .Select(e => e.Split('='))
                                         .ToDictionary(e => e[0][0], e => Int32.Parse(e[1]));
        }

        /// <summary>
        /// Inverse of PunkteLesen: {K:3, F:2} becomes "K=3;F=2" in the dictionary's enumeration
        /// order, and an empty dictionary becomes "".
        /// </summary>
        public static string PunkteSchreiben(IDictionary<char, int> punkte)
        {
            return String.Join(";", punkte.Select(e => e.Key + "=" + e.Value));
        }

        /// <summary>
        /// A null bereich counts the rows of every Bereich; otherwise only the rows of that Bereich
        /// are counted.
        /// </summary>
        private static int Punkte(ScorecardDokument dokument, string spalte, char? bereich, IDictionary<char, int> punkte)
        {
            int bereichPunkte;
            // The >= on decimal? is false when either the value or the Ziel is null, so such rows
            // score nothing. Example with punkte {K:3}: a K row with Ziel 5 and value 6 adds 3; an
            // F row reaching its Ziel adds 1, because F has no entry; the total is 4.
            return dokument.Zeilen.Where(z => (bereich == null || z.Bereich == bereich) && z[spalte] >= z.Ziel)
                                  .Sum(z => punkte.TryGetValue(z.Bereich, out bereichPunkte) ? bereichPunkte : 1);
        }

        /// <summary>
        /// Team-Level: je Spalte die Punkte, die Kosten und das Manko
        /// </summary>
        public static DataTable TeamLevel(ScorecardDokument dokument, IDictionary<char, int> punkte)
        {
            DataTable bericht = new DataTable("Team-Level");
            bericht.Columns.Add("Team", typeof(string));
            bericht.Columns.Add("Punkte", typeof(int));
            bericht.Columns.Add("Kosten", typeof(decimal));
            bericht.Columns.Add("Manko", typeof(decimal));
            foreach (string spalte in dokument.Spalten)
            {
                // Kosten and Manko are matched to the column by its key, and a missing entry or a
                // null Wert becomes DBNull.Value, so the cell stays empty and the CSV export
                // writes "" for it.
                SpaltenWert kosten = dokument.TeamKosten.FirstOrDefault(k => k.Spalte == spalte);
                SpaltenWert manko = dokument.TeamManko.FirstOrDefault(m => m.Spalte == spalte);
                bericht.Rows.Add(spalte, Punkte(dokument, spalte, null, punkte),
                                 kosten != null && kosten.Wert != null ? (object)kosten.Wert : DBNull.Value,
                                 manko != null && manko.Wert != null ? (object)manko.Wert : DBNull.Value);
            }
            return bericht;
        }

        /// <summary>
        /// Bereich-Level: je Spalte die Punkte jedes Bereichs
        /// </summary>
        public static DataTable BereichLevel(ScorecardDokument dokument, IDictionary<char, int> punkte)
        {
            DataTable bericht = new DataTable("Bereich-Level");
            bericht.Columns.Add("Team", typeof(string));
            // The Bereich columns come only from Bereiche that have rows, sorted by their char
            // code (for example 'F' before 'K'). A Bereich with rows but without a points entry
            // still gets a column.
            List<char> bereiche = dokument.Zeilen.Select(z => z.Bereich).Distinct().OrderBy(b => b).ToList();
            foreach (char bereich in bereiche)
                bericht.Columns.Add(bereich.ToString(), typeof(int));
            foreach (string spalte in dokument.Spalten)
                bericht.Rows.Add(new object[] { spalte }.Concat(bereiche.Select(b => (object)Punkte(dokument, spalte, b, punkte))).ToArray());
            return bericht;
        }

        /// <summary>
        /// Schreibt den Bericht als CSV-Datei mit Semikolon als Trennzeichen.
        /// </summary>
        public static void Exportieren(DataTable bericht, string pfad)
        {
            List<string> zeilen = new List<string>();
            // The first line holds the column names and serves as the header.
            zeilen.Add(String.Join(";", bericht.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            foreach (DataRow zeile in bericht.Rows)
                zeilen.Add(String.Join(";", zeile.ItemArray.Select(w => Convert.ToString(w))));
            // Overwrites an existing file; with Encoding.UTF8 the file starts with a byte order
            // mark.
            File.WriteAllLines(pfad, zeilen, System.Text.Encoding.UTF8);
        }
    }
}
