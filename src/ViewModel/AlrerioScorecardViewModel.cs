using System.Collections.Generic;
using System.Data;
using System.Linq;
using PeltaNor.Alrerio.Scorecard.Bericht;
using PeltaNor.Alrerio.Scorecard.Business;

namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
    /// <summary>
    /// View-Model des Fensters AlrerioScorecard: das Dokument, sein Pfad, die Zeilen der
    /// Scorecard, Kosten und Manko je Spalte und der angezeigte Bericht.
    /// </summary>
    public class AlrerioScorecardViewModel : ViewModelBase
    {
        private ScorecardDokument _dokument;
        private DataTable _bericht;
        private bool _istBereichBericht;

        public AlrerioScorecardViewModel()
        {
            _dokument = new ScorecardDokument();
        }

        /// <summary>
        /// Punkte je Bereich; wird vor jedem Bericht aus den Einstellungen gelesen
        /// </summary>
        public IDictionary<char, int> Punkte { get; set; }

        public ScorecardDokument Dokument
        {
            get { return _dokument; }
            set
            {
                _dokument = value;
                SelektierteSpaltenAktualisieren();
                FireAllPropertyChanged();
            }
        }

        /// <summary>
        /// Dateipfad des Dokuments; null, solange es nicht gespeichert wurde
        /// </summary>
        public string Pfad { get; set; }

        public List<ScorecardZeile> Zeilen
        {
            get { return _dokument.Zeilen; }
        }

        public List<SpaltenWert> TeamKosten
        {
            get { return _dokument.TeamKosten; }
        }

        public List<SpaltenWert> TeamManko
        {
            get { return _dokument.TeamManko; }
        }

        /// <summary>
        /// der angezeigte Bericht; null, solange keiner erstellt wurde
        /// </summary>
        public DataTable Bericht
        {
            get { return _bericht; }
            private set
            {
                _bericht = value;
                OnPropertyChanged("Bericht");
            }
        }

        public void TeamBerichtErstellen()
        {
            _istBereichBericht = false;
            Bericht = ScorecardBericht.TeamLevel(_dokument, Punkte);
        }

        public void BereichBerichtErstellen()
        {
            _istBereichBericht = true;
            Bericht = ScorecardBericht.BereichLevel(_dokument, Punkte);
        }

        /// <summary>
        /// Hält je Spalte genau einen Kosten- und einen Manko-Eintrag (eingegebene Werte bleiben)
        /// und berechnet den angezeigten Bericht neu.
        /// </summary>
        public void SelektierteSpaltenAktualisieren()
        {
            // Die Listen werden nur ersetzt, wenn sich die Spalten geändert haben, damit eine
            // laufende Bearbeitung in den Tabellen nicht gestört wird.
            List<SpaltenWert> kosten = SpaltenAbgleichen(_dokument.TeamKosten);
            if (!kosten.SequenceEqual(_dokument.TeamKosten))
            {
                _dokument.TeamKosten = kosten;
                OnPropertyChanged("TeamKosten");
            }
            List<SpaltenWert> manko = SpaltenAbgleichen(_dokument.TeamManko);
            if (!manko.SequenceEqual(_dokument.TeamManko))
            {
                _dokument.TeamManko = manko;
                OnPropertyChanged("TeamManko");
            }
            if (_bericht == null) return;
            if (_istBereichBericht)
                BereichBerichtErstellen();
            else
                TeamBerichtErstellen();
        }

        private List<SpaltenWert> SpaltenAbgleichen(List<SpaltenWert> werte)
        {
            return _dokument.Spalten.Select(s => werte.FirstOrDefault(w => w.Spalte == s) ?? new SpaltenWert { Spalte = s }).ToList();
        }

        public override void FireAllPropertyChanged()
        {
            OnPropertyChanged("Dokument");
            OnPropertyChanged("Zeilen");
            OnPropertyChanged("TeamKosten");
            OnPropertyChanged("TeamManko");
        }
    }
}
