/*
 * Exercises the LINQ to SQL association behaviour of the form entities. Assigning a parent
 * reference links both ends and copies the key, and a set reference locks the foreign key. Reading
 * SelectedZiel creates and links a goal on first access.
 */
using System.Data.Linq;
using PeltaNor.Alrerio.Scorecard.Model;
using Xunit;

namespace PeltaNor.Alrerio.Scorecard.Tests
{
    /// <summary>
    /// Regeln der Formular-Entitäten, auf denen Formularliste und Formulareingabe aufbauen
    /// </summary>
    public class FormularRegelnTests
    {
        /// <summary>
        /// Setting only the child side must also add the child to the form's collection and copy
        /// FormID 7 into its key field.
        /// </summary>
        [Fact]
        public void IndikatorZeileUndZielVerbindenBeideEndenMitDemSchluesselDesFormulars()
        {
            Formulare formular = new Formulare { FormID = 7 };
            FormularIndikatoren zeile = new FormularIndikatoren();
            zeile.Formulare = formular;
            FormularZiele ziel = new FormularZiele();
            ziel.Formulare = formular;

            Assert.Contains(zeile, formular.FormularIndikatoren);
            Assert.Equal(7, zeile.FormID);
            Assert.Contains(ziel, formular.FormularZiele);
            Assert.Equal(7, ziel.FormID);
        }

        /// <summary>
        /// Once a reference object is assigned, writing a different key value directly throws
        /// ForeignKeyReferenceAlreadyHasValueException, for both keys of an indicator row.
        /// </summary>
        [Fact]
        public void SchluesselAenderungNachGesetzterReferenzWirdAbgewiesen()
        {
            FormularIndikatoren zeile = new FormularIndikatoren();
            zeile.Formulare = new Formulare { FormID = 7 };
            zeile.TeamIndikatoren = new TeamIndikatoren { TeamIndID = 3 };
            FormularZiele ziel = new FormularZiele();
            ziel.Formulare = new Formulare { FormID = 7 };

            Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => zeile.FormID = 8);
            Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => zeile.TeamIndID = 4);
            Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => ziel.FormID = 8);
        }

        /// <summary>
        /// Reading SelectedZiel with no goal attached yields a new Ziele wired both ways, and a
        /// second read returns that same instance.
        /// </summary>
        [Fact]
        public void SelectedZielVerbindetEinZielOhneZielMitEinemNeuenZiel()
        {
            FormularZiele formularZiel = new FormularZiele();
            Ziele ziel = formularZiel.SelectedZiel;

            Assert.NotNull(ziel);
            Assert.Same(ziel, formularZiel.Ziele);
            Assert.Contains(formularZiel, ziel.FormularZiele);
            Assert.Same(ziel, formularZiel.SelectedZiel);

            string gemeldet = null;
            // Only the SelectedZiel notification is recorded, so other property names raised by
            // the same assignment don't affect the check.
            formularZiel.PropertyChanged += (sender, e) => { if (e.PropertyName == "SelectedZiel") gemeldet = e.PropertyName; };
            Ziele anderesZiel = new Ziele();
            formularZiel.SelectedZiel = anderesZiel;

            Assert.Equal("SelectedZiel", gemeldet);
            Assert.Same(anderesZiel, formularZiel.SelectedZiel);
        }
    }
}
