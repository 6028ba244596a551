/*
 * Checks the SQL setup script copied next to the test binaries against the LINQ to SQL attribute
 * mapping of ScorecardDataContext. For each of the 14 mapped tables, the script must contain a
 * CREATE TABLE or CREATE VIEW with that name. The column names found there must equal the mapped
 * non-association members, compared as sorted sequences.
 */
using System;
using System.IO;
using System.Linq;
using System.Data.Linq.Mapping;
using System.Text.RegularExpressions;
using PeltaNor.Alrerio.Scorecard.Model;
using Xunit;

namespace PeltaNor.Alrerio.Scorecard.Tests
{
    public class DatenbankSchemaTests
    {
        [Fact]
        public void SkriptLegtJedeAbgebildeteTabelleUndSichtMitAllenSpaltenAn()
        {
            string skript = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlrerioScorecard.sql"));
            MetaModel mapping = new AttributeMappingSource().GetModel(typeof(ScorecardDataContext));

            Assert.Equal(14, mapping.GetTables().Count());
            foreach (MetaTable tabelle in mapping.GetTables())
            {
                string name = Regex.Escape(tabelle.TableName);
                // The lazy match under Singleline ends the body at the first newline followed by
                // ");", so a ");" in the middle of a column line doesn't cut it short.
                Match tabellenSkript = Regex.Match(skript, @"CREATE TABLE " + name + @" \((.*?)\n\);", RegexOptions.Singleline);
                Match sichtSkript = Regex.Match(skript, @"CREATE VIEW " + name + @" \(([^)]*)\)");
                Assert.True(tabellenSkript.Success || sichtSkript.Success, tabelle.TableName + " fehlt im Skript");
                // Only lines that start with a word followed by one of the listed types count, so
                // constraint lines are skipped. For example, "  TeamID int NOT NULL," yields
                // TeamID, while a column of any other type would be missing from the comparison.
                var spalten = tabellenSkript.Success
                    ? Regex.Matches(tabellenSkript.Groups[1].Value, @"^\s*(\w+) (?:int|varchar|char|decimal|date|bit)\b", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value)
                    : sichtSkript.Groups[1].Value.Split(',').Select(s => s.Trim());
                Assert.Equal(tabelle.RowType.PersistentDataMembers.Where(m => !m.IsAssociation).Select(m => m.MappedName).OrderBy(s => s), spalten.OrderBy(s => s));
            }
        }
    }
}
