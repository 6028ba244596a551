/*
 * Manages Berichtszeiträume (Zeitraeume) and the Wert each one stores per HausIndikatoren record
 * as ZeitraumIndikatoren rows. The commands follow one cycle: Neu and Bea fill SelZeitraum and
 * show ZeitraumEingabeView, while Abb, Spe and Loe clear it and return to ZeitraumAnzeigeView,
 * both in GrundlagenVM.VwZeitraeume with this object as DataContext. Before editing, the selected
 * period gains one ZeitraumIndikatoren entry for every house indicator it lacks, so the input view
 * offers a value slot for each indicator. Saving copies title, dates and values into entities
 * loaded by a fresh ScorecardDataContext.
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
    public class ZeitraumViewModel : ViewModelBase
    {
        /// <summary>
        /// Referenz zum GrundlagenVM
        /// </summary>
        public GrundlagenViewModel GrundlagenVM { get; set; }

        #region Properties

        /// <summary>
        /// Der aktuell ausgewählte Berichtszeitraum
        /// </summary>
        public Zeitraeume SelZeitraum { get; set; }

        #region Listen

        /// <summary>
        /// Liste der ZeitraumIndikatoren des aktuell ausgewälten Berichtszeitraums mit HausIndikator-Eigenschaft aufsteigend sortiert nach Bereich und Sortierung
        /// </summary>
        public List<ZeitraumIndikatoren> LstZeitraumIndikatoren
        {
            get
            {
                // Requires SelZeitraum. Sorts the period's entries in memory by Bereich, then
                // Sortierung of their HausIndikatoren. This relies on those objects already being
                // loaded, as LstZeitraeume or the edit path do.
                return SelZeitraum.ZeitraumIndikatoren.OrderBy(e => e.HausIndikatoren.Bereich).ThenBy(e => e.HausIndikatoren.Sortierung).ToList();
            }
        }

        /// <summary>
        /// Liste aller Berichtszeiträume
        /// </summary>
        public ObservableCollection<Zeitraeume> LstZeitraeume
        {
            get
            {
                using (ScorecardDataContext db = new ScorecardDataContext())
                {
                    DataLoadOptions ds = new DataLoadOptions();
                    // Both levels are loaded in the same query because the returned periods
                    // outlive the context, and their entries and indicators are read later by the
                    // list and the edit view.
                    ds.LoadWith<Zeitraeume>(e => e.ZeitraumIndikatoren); // Lazy Loading annulieren!
                    ds.LoadWith<ZeitraumIndikatoren>(e => e.HausIndikatoren); // Lazy Loading annulieren!
                    db.LoadOptions = ds;
                    // ToList materializes the periods while the context is still open.
                    IList<Zeitraeume> ztr = db.Zeitraeume.ToList();
                    return new ObservableCollection<Zeitraeume>(ztr);
                }
            }
        }
        #endregion
        #region Commands

        #region Neu
        DelegateCommand _neuZeitraumCommand;
        /// <summary>
        /// Command zum Erzeugen eines neuen Berichtszeitraums
        /// </summary>
        public ICommand NeuZeitraumCommand
        {
            get
            {
                // Each command is created on the first read of its property and then reused for
                // every later binding.
                if (_neuZeitraumCommand == null)
                {
                    _neuZeitraumCommand = new DelegateCommand(NeuZeitraumExecuted, NeuZeitraumCanExecute);
                }

                return _neuZeitraumCommand;
            }
        }

        public Boolean NeuZeitraumCanExecute()
        {
            return true;
        }

        public void NeuZeitraumExecuted()
        {
            // Starts from a new period prefilled by neuBerichtszeitraum, then follows the edit
            // path, whose padding loop finds nothing left to add.
            SelZeitraum = neuBerichtszeitraum();
            BeaZeitraumExecuted();
        }
        #endregion

        #region Bea
        DelegateCommand _beaZeitraumCommand;
        /// <summary>
        /// Command zum Ändern eines vorhandenen oder zum Anlegen eines neuen Berichtszeitraums
        /// </summary>
        public ICommand BeaZeitraumCommand
        {
            get
            {
                if (_beaZeitraumCommand == null)
                {
                    _beaZeitraumCommand = new DelegateCommand(BeaZeitraumExecuted, BeaZeitraumCanExecute);
                }

                return _beaZeitraumCommand;
            }
        }

        public Boolean BeaZeitraumCanExecute()
        {
            return SelZeitraum != null;
        }

        public void BeaZeitraumExecuted()
        {
            using (ScorecardDataContext db = new ScorecardDataContext())
            {
                // Each stored indicator is matched to the period's entries by HausIndID. With
                // indicators 1, 2 and 3 and a period holding entries for 1 and 3, a single entry
                // for 2 is added.
                foreach (HausIndikatoren ind in db.HausIndikatoren)
                {
                    if (SelZeitraum.ZeitraumIndikatoren.Where(e => e.HausIndID == ind.HausIndID).Count() == 0)
                    {
                        ZeitraumIndikatoren neu = new ZeitraumIndikatoren();
                        neu.Zeitraeume = SelZeitraum;
                        neu.HausIndikatoren = ind;
                        // Added entries exist only on the in-memory SelZeitraum until
                        // SpeZeitraumExecuted stores them.
                        SelZeitraum.ZeitraumIndikatoren.Add(neu);
                    }
                }
            }
            GrundlagenVM.VwZeitraeume = new ZeitraumEingabeView();
            GrundlagenVM.VwZeitraeume.DataContext = this;
        }
        #endregion

        #region Abb
        DelegateCommand _abbZeitraumCommand;
        /// <summary>
        /// Command zum Abbrechen des Anlegens oder Änderns eines Berichtszeitraums
        /// </summary>
        public ICommand AbbZeitraumCommand
        {
            get
            {
                if (_abbZeitraumCommand == null)
                {
                    _abbZeitraumCommand = new DelegateCommand(AbbZeitraumExecuted, AbbZeitraumCanExecute);
                }

                return _abbZeitraumCommand;
            }
        }

        public Boolean AbbZeitraumCanExecute()
        {
            return true;
        }

        public void AbbZeitraumExecuted()
        {
            // Clearing the selection drops all edits and padded entries, since none of them were
            // submitted.
            SelZeitraum = null;
            GrundlagenVM.VwZeitraeume = new ZeitraumAnzeigeView();
            GrundlagenVM.VwZeitraeume.DataContext = this;
        }
        #endregion

        #region Spe
        DelegateCommand _speZeitraumCommand;
        /// <summary>
        /// Command zum Speichern eines neuen oder geänderten Berichtszeitraums
        /// </summary>
        public ICommand SpeZeitraumCommand
        {
            get
            {
                if (_speZeitraumCommand == null)
                {
                    _speZeitraumCommand = new DelegateCommand(SpeZeitraumExecuted, SpeZeitraumCanExecute);
                }

                return _speZeitraumCommand;
            }
        }

        public Boolean SpeZeitraumCanExecute()
        {
            // Only a non-blank Titel is required; the dates are not checked here.
            return SelZeitraum != null && !String.IsNullOrWhiteSpace(SelZeitraum.Titel);
        }

        public void SpeZeitraumExecuted()
        {
            using (ScorecardDataContext db = new ScorecardDataContext())
            {
                // Reloads the stored period by key. A new period has ZeitraumID 0, so none is
                // found and a new Zeitraeume is queued for insert.
                Zeitraeume z = db.Zeitraeume.SingleOrDefault(e => e.ZeitraumID == SelZeitraum.ZeitraumID);
                if (z == null)
                {
                    z = new Zeitraeume();
                    z.ZeitraumIndikatoren = new EntitySet<ZeitraumIndikatoren>();
                    db.Zeitraeume.InsertOnSubmit(z);
                    db.ZeitraumIndikatoren.InsertAllOnSubmit(z.ZeitraumIndikatoren);
                }
                // Title and both dates are copied from the edited object onto the tracked entity.
                z.Titel = SelZeitraum.Titel;
                z.DatumVon = SelZeitraum.DatumVon;
                z.DatumBis = SelZeitraum.DatumBis;
                foreach (ZeitraumIndikatoren ind in SelZeitraum.ZeitraumIndikatoren)
                {
                    // Each edited entry is matched to the stored ones by the pair (ZeitraumID,
                    // HausIndID). Anonymous types with the same members compare by value, so this
                    // is a key comparison.
                    if (!z.ZeitraumIndikatoren.Select(e => new { e.ZeitraumID, e.HausIndID }).Contains(new { z.ZeitraumID, ind.HausIndID })) // vorher nicht vorhanden
                    {
                        // A missing pair gets a new entry linked to the tracked period and to a
                        // HausIndikatoren loaded in this same context, so both ends belong to the
                        // context that submits.
                        ZeitraumIndikatoren neuindikator = new ZeitraumIndikatoren();
                        db.ZeitraumIndikatoren.InsertOnSubmit(neuindikator);
                        neuindikator.Zeitraeume = z;
                        neuindikator.HausIndikatoren = db.HausIndikatoren.Single(e => e.HausIndID == ind.HausIndID);
                        z.ZeitraumIndikatoren.Add(neuindikator);
                    }
                    // Then the stored entry for the same period and indicator receives the edited
                    // Wert; Single throws if there is no match or more than one.
                    z.ZeitraumIndikatoren.Single(e => e.Zeitraeume.ZeitraumID == ind.Zeitraeume.ZeitraumID && e.HausIndikatoren.HausIndID == ind.HausIndikatoren.HausIndID).Wert = ind.Wert;
                }
                // One submit writes the period, its new entries and all changed values together.
                db.SubmitChanges();
            }
            ((MainWindowViewModel)Application.Current.MainWindow.DataContext).StatusText = "Berichtszeitraum \"" + SelZeitraum.Titel + "\" gespeichert";
            SelZeitraum = null;
            // Refreshes dependent form view models, then shows the display view with the selection
            // cleared.
            GrundlagenVM.aktualisiereFormEingabeVM(); // andere Berichtszeiträume werden geändert !
            GrundlagenVM.VwZeitraeume = new ZeitraumAnzeigeView();
            GrundlagenVM.VwZeitraeume.DataContext = this;
        }
        #endregion

        #region Loe
        DelegateCommand _loeZeitraumCommand;
        /// <summary>
        /// Command zum Löschen einen selektierten Berichtszeitraums
        /// </summary>
        public ICommand LoeZeitraumCommand
        {
            get
            {
                if (_loeZeitraumCommand == null)
                {
                    _loeZeitraumCommand = new DelegateCommand(LoeZeitraumExecuted, LoeZeitraumCanExecute);
                }

                return _loeZeitraumCommand;
            }
        }

        public Boolean LoeZeitraumCanExecute()
        {
            // Only periods already stored (key above 0) can be deleted.
            if (SelZeitraum == null) return false;

            return SelZeitraum.ZeitraumID > 0;
        }

        public void LoeZeitraumExecuted()
        {
            using (ScorecardDataContext db = new ScorecardDataContext())
            {
                Zeitraeume z = db.Zeitraeume.SingleOrDefault(e => e.ZeitraumID == SelZeitraum.ZeitraumID);
                if (z != null)
                {
                    // The entries are selected by a query on ZeitraumID rather than through z's
                    // entity set, and queued before the period itself.
                    db.ZeitraumIndikatoren.DeleteAllOnSubmit(db.ZeitraumIndikatoren.Where(zi => zi.ZeitraumID == SelZeitraum.ZeitraumID));
                    db.Zeitraeume.DeleteOnSubmit(z);
                    // A SqlException raised by the submit is caught and reported in a message box
                    // instead of propagating, for example when other rows still reference the
                    // period.
                    try
                    {
                        db.SubmitChanges();
                        ((MainWindowViewModel)Application.Current.MainWindow.DataContext).StatusText = "Berichtszeitraum \"" + SelZeitraum.Titel + "\" gelöscht";
                    }
                    catch (System.Data.SqlClient.SqlException)
                    {
                        MessageBox.Show("Berichtszeitraum \"" + SelZeitraum.Titel + "\" konnte nicht gelöscht werden! Möglicherweise existieren noch Formulare zu diesem Zeitraum, welche zuerst gelöscht werden müssen.", "Zeitraum nicht gelöscht!", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
            // Runs after success or failure alike, so the selection is always cleared and the
            // views refreshed.
            SelZeitraum = null;
            GrundlagenVM.aktualisiereFormEingabeVM();
            GrundlagenVM.VwZeitraeume = new ZeitraumAnzeigeView();
            GrundlagenVM.VwZeitraeume.DataContext = this;
        }
        #endregion
        #endregion

        /// <summary>
        /// Builds an unsaved period (ZeitraumID 0) that starts and ends today. It holds one
        /// ZeitraumIndikatoren for each HausIndikatoren currently in the database, all attached
        /// only in memory.
        /// </summary>
        private Zeitraeume neuBerichtszeitraum()
        {
            Zeitraeume ztr = new Zeitraeume();
            ztr.DatumVon = DateTime.Now.Date;
            ztr.DatumBis = DateTime.Now.Date;
            using (ScorecardDataContext db = new ScorecardDataContext())
            {
                foreach (HausIndikatoren ind in db.HausIndikatoren)
                {
                    ZeitraumIndikatoren z = new ZeitraumIndikatoren();
                    z.Zeitraeume = ztr;
                    z.HausIndikatoren = ind;
                    ztr.ZeitraumIndikatoren.Add(z);
                }
            }
            return ztr;
        }

        /// <summary>
        /// Benachrichtigt die View über Refreshes an Properties
        /// </summary>
        public override void FireAllPropertyChanged()
        {
            // Only the list is announced; rereading it loads all periods and their entries again.
            OnPropertyChanged("LstZeitraeume");
        }

        #endregion
    }
}
