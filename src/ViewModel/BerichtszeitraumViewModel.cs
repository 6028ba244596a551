/*
 * View model for managing report periods (Zeitraeume), each shown with one ZeitraumIndikatoren row
 * per house indicator (HausIndikatoren). Selecting a period copies its fields and indicator values
 * into the separate editing object NeuBerichtszeitraum, and saving writes that object back to the
 * database by ZeitraumID, inserting a period when none matches. The period list is re-queried on
 * every read, and rows for house indicators a period lacks are added in memory. Save and delete
 * each use their own ScorecardDataContext. Afterwards they reset the editing object, signal the
 * list, collapse the edit area and notify the scorecard view model found by name in the main
 * window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using PeltaNor.Alrerio.Scorecard.Model;
using System.Data;
using System.Data.Linq;
using System.Windows.Controls;

namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
    public class BerichtszeitraumViewModel : ViewModelBase
    {
        #region constructor

        /// <summary>
        /// Starts with a fresh editing period (dates today, one indicator row per house indicator)
        /// and a collapsed edit area.
        /// </summary>
        public BerichtszeitraumViewModel()
        {
            // configure data
            _neuBerichtszeitraum = neuBerichtszeitraum();

            _isBearbeitenExpanded = false;
        }

        #endregion
        #region data

        /// <summary>
        /// Selection only; the editing object is not replaced on selection, only overwritten field
        /// by field.
        /// </summary>
        private Model.Zeitraeume _selBerichtszeitraum;
        /// <summary>
        /// Zeitraum selected currently
        /// </summary>
        public Model.Zeitraeume SelBerichtszeitraum
        {
            get { return _selBerichtszeitraum; }
            set
            {
                // With null, for example when a new period is started, the editing object keeps
                // its current content.
                if (value != null)
                {
                    // Copying the ID lets a later save find the stored period and update it
                    // instead of inserting a new one.
                    NeuBerichtszeitraum.ZeitraumID = value.ZeitraumID;
                    NeuBerichtszeitraum.Titel = value.Titel;
                    NeuBerichtszeitraum.DatumVon = value.DatumVon;
                    NeuBerichtszeitraum.DatumBis = value.DatumBis;
                    // Only rows already in the editing object are filled, each with the value from
                    // the selected period's row of the same HausIndID, or null if there is none.
                    // Example: editing rows for HausIndID 1 and 2, and the selected period has a
                    // row only for 1, so row 2's Wert becomes null and an earlier value is
                    // cleared. SingleOrDefault throws if the selected period holds two rows with
                    // the same HausIndID.
                    foreach (Model.ZeitraumIndikatoren ind in NeuBerichtszeitraum.ZeitraumIndikatoren)
                    {
                        ZeitraumIndikatoren ourInd = value.ZeitraumIndikatoren.SingleOrDefault(e => e.HausIndID == ind.HausIndID);
                        ind.Wert = ourInd != null ? ourInd.Wert : null;
                    }
                }

                // Signalled even though the reference is unchanged, because its fields were
                // changed in place.
                OnPropertyChanged("NeuBerichtszeitraum");

                _selBerichtszeitraum = value;
                OnPropertyChanged("SelBerichtszeitraum");
            }
        }

        private Model.Zeitraeume _neuBerichtszeitraum;
        /// <summary>
        /// Berichtszeitraum entry for a new or existent period
        /// </summary>
        public Model.Zeitraeume NeuBerichtszeitraum
        {
            get { return _neuBerichtszeitraum; }
            set
            {
                _neuBerichtszeitraum = value;
                OnPropertyChanged("NeuBerichtszeitraum");
            }
        }
        
        /// <summary>
        /// Bindable command for new period button
        /// </summary>
        private DelegateCommand _neuBerichtszeitraumCommand;

        /// <summary>
        /// Liste der Zeitraeume
        /// </summary>
        public ObservableCollection<Model.Zeitraeume> LstBerichtsZeitraeume
        {
            // Every read opens a new context and queries again, returning a new collection. Edits
            // to a returned collection are not kept. Save and delete trigger a re-read through
            // OnPropertyChanged("LstBerichtsZeitraeume").
            get
            {
                ObservableCollection<Model.Zeitraeume> lstBerichtszeitraum;
                using(ScorecardDataContext dbCtxt = new ScorecardDataContext())
                {
                    // Indicator rows and their house indicators are loaded together with the
                    // periods, so they can still be read after the context is disposed.
                    var loadOptions = new System.Data.Linq.DataLoadOptions();
                    loadOptions.LoadWith<Zeitraeume>(e => e.ZeitraumIndikatoren);
                    loadOptions.LoadWith<ZeitraumIndikatoren>(e => e.HausIndikatoren);
                    dbCtxt.LoadOptions = loadOptions;

                    List<Zeitraeume> neueListe = dbCtxt.Zeitraeume.ToList();

                    // Pads each period with an unsaved row for every house indicator it lacks,
                    // with Wert unset, so every period lists all house indicators. Example: house
                    // indicators 1, 2 and 3, and a period with rows for 1 and 3, so a row for 2 is
                    // added carrying the period's ID.
                    foreach(Zeitraeume z in neueListe)
                    {
                        // Enumerating the table here runs the house-indicator query again for each
                        // period.
                        foreach (HausIndikatoren alleHausIndikatoreneintraege in dbCtxt.HausIndikatoren)
                        {
                            if (z.ZeitraumIndikatoren.Select(e=>e.HausIndID).Contains(alleHausIndikatoreneintraege.HausIndID))
                            {
                                continue;
                            }

                            ZeitraumIndikatoren b = new ZeitraumIndikatoren();
                            b.HausIndID = alleHausIndikatoreneintraege.HausIndID;
                            b.HausIndikatoren = alleHausIndikatoreneintraege;
                            b.ZeitraumID = z.ZeitraumID;
                            z.ZeitraumIndikatoren.Add(b);
                        }
                    }
                    lstBerichtszeitraum = new ObservableCollection<Model.Zeitraeume>(neueListe);
                }
                return lstBerichtszeitraum;
            }
        }

        private bool _isBearbeitenExpanded;
        public bool IsBearbeitenExpanded
        {
            get{ return _isBearbeitenExpanded; }
            set
            {
                _isBearbeitenExpanded = value;
                OnPropertyChanged("IsBearbeitenExpanded");
            }
        }

        #endregion

        #region Command SpeBerichtszeitraumCommand
        /// <summary>
        /// Bindable command for save button
        /// </summary>
        private DelegateCommand _speBerichtszeitraumCommand;

        /// <summary>
        /// The command is created on first access and then reused.
        /// </summary>
        public ICommand SpeBerichtszeitraumCommand
        {
            get
            {
                if (_speBerichtszeitraumCommand == null)
                {
                    _speBerichtszeitraumCommand = new DelegateCommand(
                    SpeBerichtszeitraumExecuted,
                    SpeBerichtszeitraumCanExecute);
                }

                return _speBerichtszeitraumCommand;
            }
        }

        /// <summary>
        /// Returns true if this command can execute at the time.
        /// </summary>
        /// <returns>Always true</returns>
        public Boolean SpeBerichtszeitraumCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Berichtszeitraum in der Datenbank speichern.
        /// </summary>
        public void SpeBerichtszeitraumExecuted()
        {
            // A new context per save. If no stored period has the editing object's ZeitraumID, a
            // new period is created and queued for insert.
            using (ScorecardDataContext dbCtxt = new ScorecardDataContext())
            {
                Zeitraeume selZeitraum = dbCtxt.Zeitraeume.SingleOrDefault(e => e.ZeitraumID == NeuBerichtszeitraum.ZeitraumID);

                if(selZeitraum == null)
                {
                    selZeitraum = new Zeitraeume();
                    // Fresh collection for the new period; the indicator rows created below are
                    // added to it.
                    selZeitraum.ZeitraumIndikatoren = new EntitySet<ZeitraumIndikatoren>();

                    dbCtxt.Zeitraeume.InsertOnSubmit(selZeitraum);
                }

                selZeitraum.Titel = NeuBerichtszeitraum.Titel;
                selZeitraum.DatumVon = NeuBerichtszeitraum.DatumVon;
                selZeitraum.DatumBis = NeuBerichtszeitraum.DatumBis;
                // For each editing row, a stored row is created if the pair of period ID and
                // HausIndID is missing; anonymous types compare by value, so Contains matches on
                // both IDs. The editing row's Wert is then copied to the single stored row
                // matching its period and house indicator. Single throws if there is no match or
                // more than one.
                foreach (ZeitraumIndikatoren ind in NeuBerichtszeitraum.ZeitraumIndikatoren)
                {
                    if(!selZeitraum.ZeitraumIndikatoren.Select(e=>new {e.ZeitraumID, e.HausIndID} ).Contains(
                        new {selZeitraum.ZeitraumID, ind.HausIndID}))
                    {
                        // The new row is queued for insert and linked to the period and house
                        // indicator through the association properties, not by setting IDs.
                        ZeitraumIndikatoren newInd = new ZeitraumIndikatoren();
                        dbCtxt.ZeitraumIndikatoren.InsertOnSubmit(newInd);
                        newInd.Zeitraeume = selZeitraum;
                        //Hausindikator setzen vorher, damit set_Zeitraum nicht getriggert wird
                        newInd.HausIndikatoren = dbCtxt.HausIndikatoren.Single(e => e.HausIndID == ind.HausIndID);
                        selZeitraum.ZeitraumIndikatoren.Add(newInd);
                    }
                    // ReSharper disable PossibleNullReferenceException
                    selZeitraum.ZeitraumIndikatoren.Single(
                        // ReSharper restore PossibleNullReferenceException
                        e => e.Zeitraeume.ZeitraumID == ind.Zeitraeume.ZeitraumID && e.HausIndikatoren.HausIndID == ind.HausIndikatoren.HausIndID
                        ).Wert = ind.Wert;
                }
                // Inserts and value changes go in one submission. An exception here is not caught,
                // so nothing below runs.
                dbCtxt.SubmitChanges();
            }
            ((MainWindowViewModel)App.Current.MainWindow.DataContext).StatusText = "Berichtszeitraum \"" + NeuBerichtszeitraum.Titel + "\" gespeichert";

            //Nach dem Speichern wieder einen neuen Berichtszeitraum aufsetzen.
            NeuBerichtszeitraum = neuBerichtszeitraum();
            // Makes bindings re-read the list property, which queries the database again and so
            // includes the saved period.
            OnPropertyChanged("LstBerichtsZeitraeume");
            IsBearbeitenExpanded = false;
            // The scorecard view model is also notified; the returned success flag is ignored
            // here.
            aktualisiereZeitraeumeScorecardVM();
        }
        #endregion
        #region Command LoeBerichtszeitraumCommand
        /// <summary>
        /// Bindable command for delete button
        /// </summary>
        private DelegateCommand _loeBerichtszeitraumCommand;

        /// <summary>
        /// Created on first access and then reused.
        /// </summary>
        public ICommand LoeBerichtszeitraumCommand
        {
            get
            {
                if (_loeBerichtszeitraumCommand == null)
                {
                    _loeBerichtszeitraumCommand = new DelegateCommand(
                    LoeBerichtszeitraumExecuted,
                    LoeBerichtszeitraumCanExecute);
                }

                return _loeBerichtszeitraumCommand;
            }
        }

        /// <summary>
        /// Returns true if a period is selected and thus could be deleted
        /// </summary>
        /// <returns>True if a Berichtszeitraum is set, false otherwise</returns>
        public Boolean LoeBerichtszeitraumCanExecute()
        {
            // Depends only on whether a period is selected.
            return SelBerichtszeitraum != null;
        }


        /// <summary>
        /// Löschen des aktuell selektierten Berichtszeitraums
        /// </summary>
        public void LoeBerichtszeitraumExecuted()
        {
            // Queues deletion of all indicator rows of the selected period and of the period
            // itself. Single throws if the period is no longer in the database.
            using (ScorecardDataContext dbCtxt = new ScorecardDataContext())
            {
                dbCtxt.ZeitraumIndikatoren.DeleteAllOnSubmit(
                    dbCtxt.ZeitraumIndikatoren.Where(zi => zi.ZeitraumID == SelBerichtszeitraum.ZeitraumID));

                dbCtxt.Zeitraeume.DeleteOnSubmit(
                    dbCtxt.Zeitraeume.Single(z => z.ZeitraumID == SelBerichtszeitraum.ZeitraumID));
                // Only a SqlException from the submission is caught and shown in a message box;
                // other exceptions propagate. After the catch, the reset steps below still run.
                try
                {
                    dbCtxt.SubmitChanges();
                    ((MainWindowViewModel)App.Current.MainWindow.DataContext).StatusText = "Berichtszeitraum \"" + SelBerichtszeitraum.Titel + "\" gelöscht";
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    MessageBox.Show("Berichtszeitraum \"" + SelBerichtszeitraum.Titel + "\" konnte nicht gelöscht werden! Möglicherweise existieren noch Formulare zu diesem Zeitraum, welche zuerst gelöscht werden müssen.", "Zeitraum nicht gelöscht!", MessageBoxButton.OK, MessageBoxImage.Hand);
                }


            }
            // configure data
            NeuBerichtszeitraum = neuBerichtszeitraum();
            // Re-reads the list so a deleted period disappears; after a failed delete the period
            // is still listed.
            OnPropertyChanged("LstBerichtsZeitraeume");
            IsBearbeitenExpanded = false; 
            aktualisiereZeitraeumeScorecardVM();
        }
        #endregion
        #region Command NeuBerichtszeitraumCommand
        /// <summary>
        /// Start a new period
        /// </summary>
        public ICommand NeuBerichtszeitraumCommand
        {
            // Created on first access and then reused.
            get
            {
                if (_neuBerichtszeitraumCommand == null)
                {
                    _neuBerichtszeitraumCommand = new DelegateCommand(
                    NeuBerichtszeitraumExecuted,
                    NeuBerichtszeitraumCanExecute);
                }

                return _neuBerichtszeitraumCommand;
            }
        }
        /// <summary>
        /// Returns true if this command can execute at the time.
        /// </summary>
        /// <returns>Allways true</returns>
        public Boolean NeuBerichtszeitraumCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Start editing a new period
        /// </summary>
        public void NeuBerichtszeitraumExecuted()
        {
            // With null the setter leaves the editing object as it is; the next line replaces it
            // with a fresh one.
            SelBerichtszeitraum = null;
            //Einen neuen Zeitraum aufsetzen.
            NeuBerichtszeitraum = neuBerichtszeitraum();
            // Opens the edit area and, if the main window's DataContext is a MainWindowViewModel,
            // switches to tab index 2.
            IsBearbeitenExpanded = true;
            
            // in Tab wechseln
            MainWindowViewModel vM = App.Current.MainWindow.DataContext as MainWindowViewModel;
            if (vM != null) vM.TabIndex = 2;

            ((MainWindowViewModel)App.Current.MainWindow.DataContext).StatusText = "Neuer Berichtszeitraum ";
        }
        #endregion
        #region private
        
        /// <summary>
        /// Erzeugung eines neuen Datenobjekts BerichtsZeitraum mit allen initial gesetzten Eigenschaften
        /// </summary>
        /// <returns>Neuer Berichtszeitraum</returns>
        private Model.Zeitraeume neuBerichtszeitraum()
        {
            //set defaults into the fields
            Zeitraeume neueZeitraeume = new Zeitraeume();

            //Datum wird auf das aktuelle gesetzt
            neueZeitraeume.DatumVon = DateTime.Now.Date;
            // Both dates are today's date with the time part removed, so a new period spans a
            // single day.
            neueZeitraeume.DatumBis = DateTime.Now.Date;

            // The context is only used to read the house indicators. Each one gets a row linked to
            // the new period through its Zeitraeume property and added to the period's collection,
            // with Wert left unset.
            using (ScorecardDataContext dbCtxt = new ScorecardDataContext())
            {
                foreach (var hausInd in dbCtxt.HausIndikatoren)
                {
                    // One row per house indicator present at this moment; indicators added later
                    // are only padded in by the list property.
                    ZeitraumIndikatoren zInd = new ZeitraumIndikatoren();
                    zInd.Zeitraeume = neueZeitraeume;
                    zInd.HausIndikatoren = hausInd;
                    neueZeitraeume.ZeitraumIndikatoren.Add(zInd);
                }
            }

            return neueZeitraeume;
        }

        /// <summary>
        /// Aktualisiert die Zeitraumschätzwerte im Scorecard-ViewModel
        /// </summary>
        /// <returns>Ob die Hauptansicht erfolgreich gefunden und aktualisiert wurde.</returns>
        private bool aktualisiereZeitraeumeScorecardVM()
        {
            // Wertänderung im Zeitraumindikatoren auf Scorecard aktualisieren durch hohe MainViewDependency
            UserControl vwScorecard = App.Current.MainWindow.FindName("scorecardView") as UserControl;
            // Returns false if no element named scorecardView is found or if its DataContext is
            // not a ScorecardViewModel; nothing is notified then.
            if (vwScorecard != null)
            {
                ScorecardViewModel scoCardVM = vwScorecard.DataContext as ScorecardViewModel;
                if (scoCardVM != null)
                {
                    // Makes the scorecard view re-read its own period list, so saved or deleted
                    // periods show there as well.
                    scoCardVM.OnPropertyChanged("LstBerichtsZeitraeume");
                }
                else return false;
            }
            else return false;
            // True only when the scorecard view model was found and notified.
            return true;
        }
        #endregion

    }
}
