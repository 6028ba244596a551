/*
 * Lets the user list, create, edit, save and delete HausIndikatoren records through WPF commands,
 * and shows the matching view in GrundlagenVM.VwHausIndikatoren. SelIndikator is the shared state.
 * Neu and Bea fill it and switch to HausIndikatorEingabeView, whose DataContext is this object.
 * Abb, Spe and Loe clear it and switch back to HausIndikatorAnzeigeView. Each database access
 * opens its own short-lived ScorecardDataContext, so SelIndikator holds a detached object and
 * saving looks the row up again by HausIndID. GrundlagenVM must be assigned before any Executed
 * method runs, since each one dereferences it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using PeltaNor.Alrerio.Scorecard.Model;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows;
using PeltaNor.Alrerio.Scorecard.View;

namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
    /// <summary>
    /// Child view model of a GrundlagenViewModel, which owns the view slot and refreshes dependent
    /// form view models after changes here.
    /// </summary>
    public class HausIndikatorenViewModel : ViewModelBase
    {
        /// <summary>
        /// Referenz zum GrundlagenVM
        /// </summary>
        public GrundlagenViewModel GrundlagenVM { get; set; }

        #region Properties

        private HausIndikatoren _selIndikator;
        /// <summary>
        /// aktuell selektierter Hausindikator
        /// </summary>
        public HausIndikatoren SelIndikator
        {
            get { return _selIndikator; }
            set
            {
                // IstBearbeiten is computed from the selection, so its notification is raised here
                // as well; otherwise bindings on it would keep showing the previous state.
                _selIndikator = value;
                OnPropertyChanged("SelIndikator");
                OnPropertyChanged("IstBearbeiten");
            }
        }

        /// <summary>
        /// Bereich des aktuell ausgewählten Indikators
        /// </summary>
        public char SelIndikatorBereich
        {
            get
            {
                // Requires SelIndikator to be set. Returns the letter of the linked Bereiche
                // entity, or the null character '\0' while no Bereich is assigned, as for a
                // freshly created indicator.
                if (SelIndikator.Bereiche != null)
                {
                    return SelIndikator.Bereiche.Bereich;
                }
                return '\0';
            }
            set
            {
                using (ScorecardDataContext db = new ScorecardDataContext())
                {
                    // The chosen letter is looked up in a separate context. If no Bereiche row has
                    // that letter, the link becomes null and SpeIndikatorCanExecute turns false;
                    // SingleOrDefault throws if several rows share the letter.
                    SelIndikator.Bereiche = db.Bereiche.SingleOrDefault(e => e.Bereich == value);
                }
            }
        }
        /// <summary>
        /// True wenn der aktuell ausgewählte Hausindikator in Bearbeitung ist.
        /// </summary>
        public bool IstBearbeiten
        {
            get
            {
                // An indicator counts as being edited only once it has a database key, so an
                // unsaved one from NeuIndikatorExecuted (HausIndID 0) yields false.
                return SelIndikator != null && SelIndikator.HausIndID > 0;
            }
        }

        #region Listen

        /// <summary>
        /// Liste aller Indikatoren aufsteigend sortiert
        /// </summary>
        public ObservableCollection<HausIndikatoren> LstHausIndikatoren
        {
            get
            {
                // A new collection is built on every read, so raising PropertyChanged for this
                // property (see FireAllPropertyChanged) reloads it from the database.
                using (ScorecardDataContext db = new ScorecardDataContext())
                {
                    DataLoadOptions ds = new DataLoadOptions();
                    // Bereiche is fetched together with each indicator because the context is
                    // disposed when the using block ends, and bindings still read the Bereich
                    // afterwards.
                    ds.LoadWith<HausIndikatoren>(e => e.Bereiche); // Lazy Loading annulieren!
                    db.LoadOptions = ds;
                    // Sorted by Bereich, then Sortierung: (A,2), (B,1), (A,1) comes out as (A,1),
                    // (A,2), (B,1).
                    return new ObservableCollection<HausIndikatoren>(db.HausIndikatoren.OrderBy(e => e.Bereich).ThenBy(e => e.Sortierung));
                }
            }
        }

        /// <summary>
        /// Liste aller Bereiche
        /// </summary>
        public List<char> LstBereiche
        {
            get
            {
                using (ScorecardDataContext db = new ScorecardDataContext())
                {
                    // Only the letters are returned, materialized with ToList before the context
                    // closes; these are the values the input view can write into
                    // SelIndikatorBereich.
                    return db.Bereiche.Select(e => e.Bereich).ToList();
                }
            }
        }
        #endregion

        #region Commands

        #region Neu
        DelegateCommand _neuIndikatorCommand;
        /// <summary>
        /// Command zum Erzeugen eines neuen Hausindikators
        /// </summary>
        public ICommand NeuIndikatorCommand
        {
            get
            {
                // Each command is created on the first read of its property and then reused, so
                // the view always binds to the same instance.
                if (_neuIndikatorCommand == null)
                {
                    _neuIndikatorCommand = new DelegateCommand(NeuIndikatorExecuted, NeuIndikatorCanExecute);
                }

                return _neuIndikatorCommand;
            }
        }

        public Boolean NeuIndikatorCanExecute()
        {
            return true;
        }

        public void NeuIndikatorExecuted()
        {
            // Replaces the selection with an unsaved indicator (key 0) and reuses the edit path to
            // open the input view on it.
            SelIndikator = new HausIndikatoren();
            BeaIndikatorExecuted();
        }
        #endregion

        #region Bea
        DelegateCommand _beaIndikatorCommand;
        /// <summary>
        /// Command zum Ändern eines vorhandenen oder zum Anlegen eines neuen Hausindikators
        /// </summary>
        public ICommand BeaIndikatorCommand
        {
            get
            {
                if (_beaIndikatorCommand == null)
                {
                    _beaIndikatorCommand = new DelegateCommand(BeaIndikatorExecuted, BeaIndikatorCanExecute);
                }

                return _beaIndikatorCommand;
            }
        }

        public Boolean BeaIndikatorCanExecute()
        {
            return SelIndikator != null;
        }

        public void BeaIndikatorExecuted()
        {
            // A new input view is created on each call and bound to this view model, so its fields
            // edit the detached SelIndikator object directly.
            GrundlagenVM.VwHausIndikatoren = new HausIndikatorEingabeView();
            GrundlagenVM.VwHausIndikatoren.DataContext = this;
        }
        #endregion

        #region Abb
        DelegateCommand _abbIndikatorCommand;
        /// <summary>
        /// Command zum Abbrechen des Anlegens oder Änderns eines Hausindikators
        /// </summary>
        public ICommand AbbIndikatorCommand
        {
            get
            {
                if (_abbIndikatorCommand == null)
                {
                    _abbIndikatorCommand = new DelegateCommand(AbbIndikatorExecuted, AbbIndikatorCanExecute);
                }

                return _abbIndikatorCommand;
            }
        }

        public Boolean AbbIndikatorCanExecute()
        {
            return true;
        }

        public void AbbIndikatorExecuted()
        {
            // Clearing the selection discards the edits, since they exist only on the detached
            // object and nothing is written to the database.
            SelIndikator = null;
            GrundlagenVM.VwHausIndikatoren = new HausIndikatorAnzeigeView();
            GrundlagenVM.VwHausIndikatoren.DataContext = this;
        }
        #endregion

        #region Spe
        DelegateCommand _speIndikatorCommand;
        /// <summary>
        /// Command zum Speichern eines neuen oder geänderten Hausindikators
        /// </summary>
        public ICommand SpeIndikatorCommand
        {
            get
            {
                if (_speIndikatorCommand == null)
                {
                    _speIndikatorCommand = new DelegateCommand(SpeIndikatorExecuted, SpeIndikatorCanExecute);
                }

                return _speIndikatorCommand;
            }
        }

        public Boolean SpeIndikatorCanExecute()
        {
            // Saving needs a selected indicator with a Bereich and a Beschreibung that is not
            // empty or whitespace only.
            return SelIndikator != null && SelIndikator.Bereiche != null && !String.IsNullOrWhiteSpace(SelIndikator.Beschreibung);
        }

        public void SpeIndikatorExecuted()
        {
            using (ScorecardDataContext db = new ScorecardDataContext())
            {
                // Reloads the stored row by key in a fresh context. For an unsaved indicator with
                // HausIndID 0 no row is found, and a new entity is created instead.
                HausIndikatoren indikator = db.HausIndikatoren.SingleOrDefault(e => e.HausIndID == SelIndikator.HausIndID);
                if (indikator == null)
                {
                    indikator = new HausIndikatoren();
                }
                // The Bereich is fetched again in this context so that the saved indicator refers
                // to an entity tracked by the same context that submits the change.
                indikator.Bereiche = db.Bereiche.SingleOrDefault(e => e.Bereich == SelIndikator.Bereiche.Bereich);
                indikator.Beschreibung = SelIndikator.Beschreibung;
                indikator.Interpretationshilfe = SelIndikator.Interpretationshilfe;
                indikator.Ziel = SelIndikator.Ziel;
                indikator.Sortierung = SelIndikator.Sortierung;
                db.SubmitChanges();
            }
            ((MainWindowViewModel)Application.Current.MainWindow.DataContext).StatusText = "Indikator \"" + SelIndikator.Beschreibung + "\" gespeichert";
            SelIndikator = null;
            // Refreshes dependent form view models through GrundlagenVM, then shows the display
            // view again with the selection cleared.
            GrundlagenVM.aktualisiereFormEingabeVM(); // andere Berichtszeiträume werden geändert
            GrundlagenVM.VwHausIndikatoren = new HausIndikatorAnzeigeView();
            GrundlagenVM.VwHausIndikatoren.DataContext = this;
        }
        #endregion

        #region Loe
        DelegateCommand _loeIndikatorCommand;
        /// <summary>
        /// Command zum Löschen eines selektierten Hausindikators
        /// </summary>
        public ICommand LoeIndikatorCommand
        {
            get
            {
                if (_loeIndikatorCommand == null)
                {
                    _loeIndikatorCommand = new DelegateCommand(LoeIndikatorExecuted, LoeIndikatorCanExecute);
                }

                return _loeIndikatorCommand;
            }
        }

        public Boolean LoeIndikatorCanExecute()
        {
            // Only indicators already stored (key above 0) can be deleted.
            if (SelIndikator == null) return false;

            return SelIndikator.HausIndID > 0;
        }

        public void LoeIndikatorExecuted()
        {
            using (ScorecardDataContext db = new ScorecardDataContext())
            {
                HausIndikatoren indikator = db.HausIndikatoren.SingleOrDefault(e => e.HausIndID == SelIndikator.HausIndID);
                if (indikator != null)
                {
                    // The user must confirm. On No nothing is deleted, but the selection is still
                    // cleared and the display view restored below.
                    MessageBoxResult mbres = MessageBox.Show("Beim Löschen werden alle in Berichtszeiträumenen gespeicherten Werte des Indikators ebenfalls entfernt. Unternehmensindikator trotzdem löschen?", "Indikator löschen", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
                    if (mbres == MessageBoxResult.Yes)
                    {
                        // The dependent ZeitraumIndikatoren rows are queued before the indicator
                        // itself, so one submit removes the values recorded for it in every
                        // Berichtszeitraum together with the indicator.
                        db.ZeitraumIndikatoren.DeleteAllOnSubmit(indikator.ZeitraumIndikatoren);
                        db.HausIndikatoren.DeleteOnSubmit(indikator);
                        db.SubmitChanges();
                        ((MainWindowViewModel)Application.Current.MainWindow.DataContext).StatusText = "Indikator \"" + indikator.Beschreibung + "\" gelöscht";
                    }
                }
            }

            // Runs whether or not anything was deleted, so the view always returns to the display
            // state.
            SelIndikator = null;
            GrundlagenVM.aktualisiereFormEingabeVM();
            GrundlagenVM.VwHausIndikatoren = new HausIndikatorAnzeigeView();
            GrundlagenVM.VwHausIndikatoren.DataContext = this;
        }
        #endregion
        #endregion

        /// <summary>
        /// Benachrichtigt die View über Refreshes an Properties
        /// </summary>
        public override void FireAllPropertyChanged()
        {
            // Only the list is announced; the binding then reads it again, which runs a new
            // database query.
            OnPropertyChanged("LstHausIndikatoren");
        }

        #endregion
    }
}
