/*
 * Tests the CanExecute rules behind save and delete in the team, team indicator, house indicator
 * and period view models. Each test sets the selected entity directly and checks which commands
 * become available.
 */
using PeltaNor.Alrerio.Scorecard.Model;
using PeltaNor.Alrerio.Scorecard.ViewModel;
using Xunit;

namespace PeltaNor.Alrerio.Scorecard.Tests
{
    /// <summary>
    /// Speicher- und Löschregeln der vier Grundlagen-Panels
    /// </summary>
    public class GrundlagenRegelnTests
    {
        /// <summary>
        /// Save is refused with no selection and with a whitespace-only title. Delete stays
        /// unavailable while TeamID is unset and becomes available once it is 4.
        /// </summary>
        [Fact]
        public void TeamBrauchtTitelUndNurGespeicherteTeamsSindLoeschbar()
        {
            TeamViewModel vm = new TeamViewModel();
            Assert.False(vm.SpeTeamCanExecute());
            vm.SelTeam = new Teams { Titel = "  " };
            Assert.False(vm.SpeTeamCanExecute());
            vm.SelTeam.Titel = "Vertrieb";
            Assert.True(vm.SpeTeamCanExecute());
            Assert.False(vm.LoeTeamCanExecute());
            vm.SelTeam.TeamID = 4;
            Assert.True(vm.LoeTeamCanExecute());
        }

        /// <summary>
        /// A team indicator needs a Bereich, a non-blank Beschreibung and a Sortierung above zero:
        /// 1 passes while 0 and null both fail. Assigning new selections leaves IstBearbeiten
        /// false.
        /// </summary>
        [Fact]
        public void TeamIndikatorBrauchtBereichBeschreibungUndSortierungUeberNull()
        {
            TeamIndikatorenViewModel vm = new TeamIndikatorenViewModel();
            vm.SelIndikator = new TeamIndikatoren { Bereich = 'K', Beschreibung = "Reklamationen", Sortierung = 1 };
            Assert.True(vm.SpeIndikatorCanExecute());
            vm.SelIndikator.Sortierung = 0;
            Assert.False(vm.SpeIndikatorCanExecute());
            vm.SelIndikator.Sortierung = null;
            Assert.False(vm.SpeIndikatorCanExecute());
            vm.SelIndikator = new TeamIndikatoren { Beschreibung = "Reklamationen", Sortierung = 1 };
            Assert.False(vm.SpeIndikatorCanExecute());
            vm.SelIndikator = new TeamIndikatoren { Bereich = 'K', Beschreibung = " ", Sortierung = 1 };
            Assert.False(vm.SpeIndikatorCanExecute());
            Assert.False(vm.IstBearbeiten);
        }

        /// <summary>
        /// Here the area comes from the Bereiche reference. Attaching one with Bereich F makes save
        /// possible and shows up in SelIndikatorBereich. An empty description blocks save again,
        /// and an indicator without an ID set can't be deleted.
        /// </summary>
        [Fact]
        public void HausIndikatorBrauchtBereichUndBeschreibung()
        {
            HausIndikatorenViewModel vm = new HausIndikatorenViewModel();
            vm.SelIndikator = new HausIndikatoren { Beschreibung = "Umsatz" };
            Assert.False(vm.SpeIndikatorCanExecute());
            vm.SelIndikator.Bereiche = new Bereiche { Bereich = 'F', Beschreibung = "Finanzen" };
            Assert.True(vm.SpeIndikatorCanExecute());
            Assert.Equal('F', vm.SelIndikatorBereich);
            vm.SelIndikator.Beschreibung = "";
            Assert.False(vm.SpeIndikatorCanExecute());
            Assert.False(vm.LoeIndikatorCanExecute());
        }

        /// <summary>
        /// A fresh Zeitraeume has no title and can't be saved. After a title is set it can be, and
        /// deletion opens up once ZeitraumID is set.
        /// </summary>
        [Fact]
        public void ZeitraumBrauchtTitelUndNurGespeicherteSindLoeschbar()
        {
            ZeitraumViewModel vm = new ZeitraumViewModel();
            vm.SelZeitraum = new Zeitraeume();
            Assert.False(vm.SpeZeitraumCanExecute());
            vm.SelZeitraum.Titel = "1. Quartal";
            Assert.True(vm.SpeZeitraumCanExecute());
            Assert.False(vm.LoeZeitraumCanExecute());
            vm.SelZeitraum.ZeitraumID = 2;
            Assert.True(vm.LoeZeitraumCanExecute());
        }
    }
}
