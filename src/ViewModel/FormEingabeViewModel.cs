/*
 * This view model lets a user enter and edit one scorecard form through LINQ to SQL. It keeps a
 * long-lived data context whose entities the view binds to. Each save or delete command opens its
 * own short-lived context, writes the edited values into it, replaces the long-lived context
 * through neuDbctx and then reloads the form. Assigning SelFormular adds any missing indicator
 * rows and raises change notifications for every derived property. The long-lived context must
 * exist before SelFormular is assigned, because the setter queries it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Linq.Expressions;
using System.Windows;
using PeltaNor.Alrerio.Scorecard.Model;
using System.Windows.Controls;

namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
	public class FormEingabeViewModel : ViewModelBase
	{
		/// <summary>
		/// Long-lived context for loading and binding; neuDbctx replaces it and the finalizer
		/// disposes it, so it is not released at a predictable time.
		/// </summary>
		private ScorecardDataContext _dbctx;
		private Formulare _selFormular;

		public FormEingabeViewModel() {
			NeuFormular();
		}

		~FormEingabeViewModel() {
			_dbctx.Dispose();
		}

		public Formulare SelFormular {
			get { return _selFormular; }
			set {
				// The setter reads value without a check, so assigning null throws.
				if (value.FormularIndikatoren == null)
					value.FormularIndikatoren = new EntitySet<FormularIndikatoren>();
				// Adds a row for each team indicator that has no (FormID, TeamIndID) pair on the
				// form. For example, with five team indicators and three stored rows, two empty
				// rows are added, so the view shows one input per indicator.
				foreach (TeamIndikatoren ti in _dbctx.TeamIndikatoren)
					if (!value.FormularIndikatoren.Select(e => new {e.FormID, e.TeamIndID}).Contains(new { value.FormID, ti.TeamIndID })) {
						FormularIndikatoren fi = new FormularIndikatoren();
						fi.Formulare = value;
						fi.TeamIndikatoren = ti;
						value.FormularIndikatoren.Add(fi);
					}
				_selFormular = value;
				OnPropertyChanged("SelFormular");
				OnPropertyChanged("SelFormID");
				OnPropertyChanged("IstBearbeiten");
				OnPropertyChanged("IstNeu");
				OnPropertyChanged("LstFormIndikatoren");
				OnPropertyChanged("LstFormZiele");
				OnPropertyChanged("LstTeams");
				OnPropertyChanged("LstZeitraeume");
			}
		}

		public String SelFormID {
			// Stored forms show a zero-padded number, so FormID 42 becomes "#0042".
			get { return IstBearbeiten ? "#" + SelFormular.FormID.ToString().PadLeft(4, '0') : "<<neues Formular>>"; }
		}

		public Boolean IstBearbeiten {
			// New entities have FormID 0, so only forms that come from the database count as being
			// edited.
			get { return SelFormular != null && SelFormular.FormID>0; }
		}

		public Boolean IstNeu {
			get { return !IstBearbeiten; }
		}

		public List<Teams> LstTeams {
			get { return _dbctx.Teams.ToList(); }
		}

		public List<Zeitraeume> LstZeitraeume {
			get { return _dbctx.Zeitraeume.ToList(); }
		}

		public List<IGrouping<Bereiche, FormularIndikatoren>> LstFormIndikatoren {
			// The rows are sorted by area and then by sort order before grouping. GroupBy keeps
			// the order in which groups first appear, so the groups follow area order and each
			// group keeps its Sortierung order.
			get { return SelFormular.FormularIndikatoren.OrderBy(e => e.TeamIndikatoren.Bereich).ThenBy(e => e.TeamIndikatoren.Sortierung).GroupBy(indikator => indikator.TeamIndikatoren.Bereiche).ToList(); }
		}

		public List<FormularZiele> LstFormZiele {
			get { return SelFormular.FormularZiele.ToList(); }
		}

		public List<Ziele> LstZieleTeam {
			get {
				// Without a chosen team there is nothing to look up, so the bound list is null.
				if (SelFormular.Teams == null)
					return null;
				// Collects the distinct goal IDs used on any form of the same team, leaving out
				// goals already on this form.
				var zielIds = _dbctx.FormularZiele.Where(e => e.Formulare.TeamID == SelFormular.TeamID && !SelFormular.FormularZiele.Select(z => z.ZielID).Contains(e.ZielID)).Select(e => e.ZielID).Distinct();
				return _dbctx.Ziele.Where(e => zielIds.Contains(e.ZielID)).ToList();
			}
		}

		private DelegateCommand _speFormularCommand;

		public ICommand SpeFormularCommand {
			get {
				if (_speFormularCommand == null)
					_speFormularCommand = new DelegateCommand(SpeFormularExecuted, SpeFormularCanExecute);

				return _speFormularCommand;
			}
		}

		public Boolean SpeFormularCanExecute() {
			// Saving needs a team and a period, because the save copies their keys.
			return SelFormular.Teams != null && SelFormular.Zeitraeume != null;
		}

		public void SpeFormularExecuted() {
			// The fresh context does not track the bound entities, so values are copied across by
			// key instead of attaching those objects.
			using (var dbctx = new ScorecardDataContext()) {
				// A new form has FormID 0, finds no match and is inserted as a new row.
				Formulare savFormular = dbctx.Formulare.SingleOrDefault(e => e.FormID == SelFormular.FormID);
				if (savFormular == null) {
					savFormular = new Formulare();
					savFormular.FormularIndikatoren = new EntitySet<FormularIndikatoren>();
					dbctx.Formulare.InsertOnSubmit(savFormular);
				}
				savFormular.TeamID = SelFormular.Teams.TeamID;
				savFormular.ZeitraumID = SelFormular.Zeitraeume.ZeitraumID;

				foreach (FormularIndikatoren ind in SelFormular.FormularIndikatoren) {
					// For a newly inserted form the collection is empty, so every indicator gets a
					// new row.
					if (!savFormular.FormularIndikatoren.Select(e => new { e.FormID, e.TeamIndID }).Contains(new { savFormular.FormID, ind.TeamIndID })) {
						FormularIndikatoren fi = new FormularIndikatoren();
						dbctx.FormularIndikatoren.InsertOnSubmit(fi);
						fi.Formulare = savFormular;
						// The team indicator is fetched in this context so that no entity from
						// _dbctx is attached here.
						fi.TeamIndikatoren = dbctx.TeamIndikatoren.Single(e => e.TeamIndID == ind.TeamIndID);
						savFormular.FormularIndikatoren.Add(fi);
					}
					// Single throws unless exactly one row matches the period and indicator, then
					// copies the entered value.
					savFormular.FormularIndikatoren.Single(e => e.Formulare.ZeitraumID == ind.Formulare.ZeitraumID && e.TeamIndikatoren.TeamIndID == ind.TeamIndikatoren.TeamIndID).Wert = ind.Wert;
				}

				foreach (FormularZiele z in SelFormular.FormularZiele) {
					FormularZiele fz;
					// Goals with FormZielID 0, or with an ID not among the stored rows, become new
					// rows. The else branch only updates the value.
					if (z.FormZielID == 0 || !savFormular.FormularZiele.Select(e => e.FormZielID).Contains(z.FormZielID)) {
						// Reuses an existing goal by ZielID. Otherwise it creates one with the
						// description (an empty string if null) and Ziel set to 1.
						Ziele savZiel = dbctx.Ziele.SingleOrDefault(ziel => ziel.ZielID == z.ZielID);
						if (savZiel == null) {
							savZiel = new Ziele();
							savZiel.Beschreibung = z.Ziele.Beschreibung != null ? z.Ziele.Beschreibung : "";
							savZiel.Ziel = 1;
							dbctx.Ziele.InsertOnSubmit(savZiel);
						}
						fz = new FormularZiele();
						fz.Formulare = savFormular;
						fz.Ziele = savZiel;
						fz.Wert = z.Wert;
						savFormular.FormularZiele.Add(fz);
					} else {
						fz = savFormular.FormularZiele.Single(e => e.FormZielID == z.FormZielID);
						fz.Wert = z.Wert;
					}

					// Goal indicators go with their goal row; ZielIndID 0 marks one added on screen.
					foreach (FormularZielIndikatoren zi in z.FormularZielIndikatoren) {
						// Because the predicate checks zi.ZielIndID > 0, new indicators never
						// match a stored row, so a new row is created for them.
						FormularZielIndikatoren fzi = fz.FormularZielIndikatoren.SingleOrDefault(e => zi.ZielIndID > 0 && e.ZielIndID == zi.ZielIndID);
						if (fzi == null) {
							fzi = new FormularZielIndikatoren();
							// A stored goal indicator is loaded in this context, while a new one
							// is attached to the goal of fz.
							fzi.ZielIndikatoren = zi.ZielIndID > 0 ? dbctx.ZielIndikatoren.Single(e => e.ZielIndID == zi.ZielIndID) : new ZielIndikatoren { Ziele = fz.Ziele };
							fzi.FormularZiele = fz;
						}
						// The description is written to the goal indicator entity itself, not to
						// the row that belongs to this form.
						fzi.ZielIndikatoren.Beschreibung = zi.ZielIndikatoren.Beschreibung;
						fzi.Wert = zi.Wert;
					}
				}

				// Deletes stored goal rows (with their indicator rows) whose FormZielID is no longer in the edited list, such
				// as those removed through LoeZielCommand.
				dbctx.FormularZielIndikatoren.DeleteAllOnSubmit(savFormular.FormularZiele.Where(e => !SelFormular.FormularZiele.Select(selZiele => selZiele.FormZielID).Contains(e.FormZielID)).SelectMany(e => e.FormularZielIndikatoren));
				dbctx.FormularZiele.DeleteAllOnSubmit(savFormular.FormularZiele.Where(e => !SelFormular.FormularZiele.Select(selZiele => selZiele.FormZielID).Contains(e.FormZielID)));

				dbctx.SubmitChanges();
				// Only after the submit does the database show which goals no form uses any more.
				CleanUpZiele(dbctx);
				dbctx.SubmitChanges();
				// A fresh context keeps the reload from returning entities cached before the save.
				neuDbctx();
				// The assignment goes through the setter again, which fills in indicator rows and
				// refreshes the bindings.
				SelFormular = _dbctx.Formulare.SingleOrDefault(e => e.FormID == savFormular.FormID);
				((MainWindowViewModel)Application.Current.MainWindow.DataContext).StatusText = "Formular #" + SelFormular.FormID.ToString().PadLeft(4, '0') + " gespeichert";
			}
		}

		private DelegateCommand _zurFormularCommand;

		public ICommand ZurFormularCommand {
			get {
				if (_zurFormularCommand == null)
					_zurFormularCommand = new DelegateCommand(ZurFormularExecuted, ZurFormularCanExecute);

				return _zurFormularCommand;
			}
		}

		public Boolean ZurFormularCanExecute() {
			return true;
		}

		public void ZurFormularExecuted() {
			neuDbctx();
			// An unsaved form has nothing to reload, so a blank form replaces it.
			if (SelFormular.FormID == 0) {
				SelFormular = new Formulare();
				((MainWindowViewModel)Application.Current.MainWindow.DataContext).StatusText = "Neues Formular zurückgesetzt";
				return;
			}
			// Reloading through the new context throws away unsaved edits held by the old
			// entities.
			SelFormular = _dbctx.Formulare.SingleOrDefault(e => e.FormID == SelFormular.FormID);
			((MainWindowViewModel)Application.Current.MainWindow.DataContext).StatusText = "Formular #" + SelFormular.FormID.ToString().PadLeft(4, '0') + " zurückgesetzt";
		}

		private DelegateCommand _loeFormularCommand;

		public ICommand LoeFormularCommand {
			get {
				if (_loeFormularCommand == null)
					_loeFormularCommand = new DelegateCommand(LoeFormularExecuted, LoeFormularCanExecute);

				return _loeFormularCommand;
			}
		}

		public Boolean LoeFormularCanExecute() {
			return SelFormular != null && SelFormular.FormID>0;
		}

		public void LoeFormularExecuted() {
			// MessageBoxResult.No is the default button, so pressing Enter does not delete.
			if (MessageBox.Show("Wollen Sie das Formular #" + SelFormular.FormID.ToString().PadLeft(4, '0') + " wirklich löschen?", "Formular löschen", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes) {
				using (var dbctx = new ScorecardDataContext()) {
					var savFormular = dbctx.Formulare.SingleOrDefault(f => f.FormID == SelFormular.FormID);
					if (savFormular != null) {
						// Child rows of the form are queued for deletion along with the form
						// itself.
						dbctx.FormularIndikatoren.DeleteAllOnSubmit(dbctx.FormularIndikatoren.Where(fi => fi.FormID == SelFormular.FormID));
						dbctx.FormularZielIndikatoren.DeleteAllOnSubmit(dbctx.FormularZielIndikatoren.Where(fzi => fzi.FormularZiele.FormID == SelFormular.FormID));
						dbctx.FormularZiele.DeleteAllOnSubmit(dbctx.FormularZiele.Where(z => z.FormID == SelFormular.FormID));
						dbctx.Formulare.DeleteOnSubmit(savFormular);
						dbctx.SubmitChanges();
						// As in the save, unused goals can only be found after the first submit.
						CleanUpZiele(dbctx);
						dbctx.SubmitChanges();
						((MainWindowViewModel)Application.Current.MainWindow.DataContext).StatusText = "Formular #" + SelFormular.FormID.ToString().PadLeft(4, '0') + " gelöscht";
					}
				}
				// Runs after any confirmed deletion, even when the form was no longer found.
				SelFormular = new Formulare();
			}
		}

		private void CleanUpZiele(ScorecardDataContext dbctx) {
			// A deferred query for goals that no form row references; it is evaluated again at
			// each use below.
			var ziele = dbctx.Ziele.Where(z => !dbctx.FormularZiele.Select(fz => fz.ZielID).Contains(z.ZielID));
			// The goal indicators of each unused goal are queued for deletion before the goals
			// themselves.
			foreach (var zielID in ziele.Select(z => z.ZielID))
				dbctx.ZielIndikatoren.DeleteAllOnSubmit(dbctx.ZielIndikatoren.Where(zi => zi.ZielID == zielID));
			dbctx.Ziele.DeleteAllOnSubmit(ziele);
		}

		private RelayCommand<FormularZiele> _loeZielCommand;

		public ICommand LoeZielCommand {
			get {
				if (_loeZielCommand == null)
					_loeZielCommand = new RelayCommand<FormularZiele>(LoeZielExecuted);

				return _loeZielCommand;
			}
		}

		public void LoeZielExecuted(FormularZiele param) {
			// Removes the goal only in memory. The database row is deleted at the next save, where
			// its FormZielID is no longer in the list.
			SelFormular.FormularZiele.Remove(param);
			OnPropertyChanged("LstFormZiele");
			((MainWindowViewModel)Application.Current.MainWindow.DataContext).StatusText = "Ziel entfernt";
		}

		private DelegateCommand _neuZielCommand;

		public ICommand NeuZielCommand {
			get {
				if (_neuZielCommand == null)
					_neuZielCommand = new DelegateCommand(NeuZielExecuted, NeuZielCanExecute);

				return _neuZielCommand;
			}
		}

		public Boolean NeuZielCanExecute() {
			return true;
		}

		public void NeuZielExecuted() {
			FormularZiele z = new FormularZiele();
			z.Formulare = SelFormular;
			// The label uses the count before Add, so a form with two goals gets "Ziel 2".
			z.SelectedZiel.Beschreibung = "Ziel " + SelFormular.FormularZiele.Count;
			SelFormular.FormularZiele.Add(z);
			OnPropertyChanged("LstFormZiele");
			((MainWindowViewModel)Application.Current.MainWindow.DataContext).StatusText = "Neues Ziel";
		}

		/// <summary>
		/// The form is looked up by ID; if no form has that ID, SelFormular gets null, which its
		/// setter does not accept.
		/// </summary>
		public void setFormular(int formID) {
			neuDbctx();
			SelFormular = _dbctx.Formulare.SingleOrDefault(e => e.FormID == formID);
		}

		public void neuDbctx() {
			if (_dbctx != null) _dbctx.Dispose();
			_dbctx = new ScorecardDataContext();
			// Eager loading brings in indicators, team indicators, areas, goals and their Ziele
			// together with each form, so the grouping and lists need no further queries. It is
			// set before any query runs on the new context.
			DataLoadOptions loadOptions = new DataLoadOptions();
			loadOptions.LoadWith<Formulare>(e => e.FormularIndikatoren);
			loadOptions.LoadWith<FormularIndikatoren>(e => e.TeamIndikatoren);
			loadOptions.LoadWith<TeamIndikatoren>(e => e.Bereiche);
			loadOptions.LoadWith<Formulare>(e => e.FormularZiele);
			loadOptions.LoadWith<FormularZiele>(e => e.Ziele);
			_dbctx.LoadOptions = loadOptions;
			// The team and period lists are read again from the new context.
			OnPropertyChanged("LstTeams");
			OnPropertyChanged("LstZeitraeume");
		}

		/// <summary>
		/// Starts a blank form in a fresh context.
		/// </summary>
		public void NeuFormular() {
			neuDbctx();
			SelFormular = new Formulare();
		}
	}
}
