/*
 * Maps three tables through LINQ to SQL attributes: form goals, the indicator rows that link a
 * form goal to a goal indicator, and the goal indicators themselves. Each reference setter keeps
 * both ends of a relation in step. It removes the entity from the old parent's EntitySet, adds it
 * to the new parent's set, and copies the parent's key into the foreign-key field. The EntitySet
 * attach and detach callbacks set the back-reference from the collection side. Plain key setters
 * refuse changes once the matching reference is loaded or assigned. FormularZiele also offers a
 * command that builds a new indicator row already wired to this form goal and its goal.
 */
namespace PeltaNor.Alrerio.Scorecard.Model
{
	#region Usings

	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.Windows.Input;
	using System.Windows;
	using PeltaNor.Alrerio.Scorecard.ViewModel;

	#endregion
	[Table(Name="dbo.FormularZiele")]
	public partial class FormularZiele : ViewModelBase, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance with an empty property name serves every PropertyChanging call,
		/// because the event here only signals that some value of this object is about to change,
		/// not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _FormZielID;
		private int _ZielID;
		private int _FormID;
		private System.Nullable<decimal> _Wert;
		private System.Nullable<decimal> _WertStdev;
		/// <summary>
		/// Child rows whose FormZielID points at this row; the constructor creates the set with
		/// callbacks that set each child's back-reference.
		/// </summary>
		private EntitySet<FormularZielIndikatoren> _FormularZielIndikatoren;
		/// <summary>
		/// Holds this row's goal; its HasLoadedOrAssignedValue flag decides whether ZielID may
		/// still be set directly.
		/// </summary>
		private EntityRef<Ziele> _Ziele;
		private EntityRef<Formulare> _Formulare;

		#region Extensibility Method Definitions
		/// <summary>
		/// Partial hooks with no body here; calls to them vanish unless another part of this
		/// partial class implements them.
		/// </summary>
		partial void OnFormZielIDChanging(int value);
		partial void OnFormZielIDChanged();
		partial void OnZielIDChanging(int value);
		partial void OnZielIDChanged();
		partial void OnFormIDChanging(int value);
		partial void OnFormIDChanged();
		partial void OnWertChanging(System.Nullable<decimal> value);
		partial void OnWertChanged();
		partial void OnWertStdevChanging(System.Nullable<decimal> value);
		partial void OnWertStdevChanged();
		#endregion

		public FormularZiele()
		{
			// The callbacks run when a child is added to or removed from the set, so
			// FormularZielIndikatoren.Add(x) also points x.FormularZiele at this row.
			this._FormularZielIndikatoren = new EntitySet<FormularZielIndikatoren>(new Action<FormularZielIndikatoren>(this.attach_FormularZielIndikatoren), new Action<FormularZielIndikatoren>(this.detach_FormularZielIndikatoren));
			this._Ziele = default(EntityRef<Ziele>);
			this._Formulare = default(EntityRef<Formulare>);
		}
		
		/// <summary>
		/// Identity column filled by the database; AutoSync.OnInsert reads the generated value back
		/// after an insert, so a new row reads 0 until then.
		/// </summary>
		[Column(Storage="_FormZielID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int FormZielID
		{
			get
			{
				return this._FormZielID;
			}
			set
			{
				if ((this._FormZielID != value))
				{
					this.OnFormZielIDChanging(value);
					this.SendPropertyChanging();
					this._FormZielID = value;
					this.SendPropertyChanged("FormZielID");
					this.OnFormZielIDChanged();
				}
			}
		}
		
		[Column(Storage="_ZielID", DbType="Int NOT NULL")]
		public int ZielID
		{
			get
			{
				return this._ZielID;
			}
			set
			{
				if ((this._ZielID != value))
				{
					// Once the Ziele reference is loaded or assigned, the key must come from that
					// entity, so changing the raw number throws rather than letting the key and
					// the reference name different goals.
					if (this._Ziele.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnZielIDChanging(value);
					this.SendPropertyChanging();
					this._ZielID = value;
					this.SendPropertyChanged("ZielID");
					this.OnZielIDChanged();
				}
			}
		}
		
		[Column(Storage="_FormID", DbType="Int NOT NULL")]
		public int FormID
		{
			get
			{
				return this._FormID;
			}
			set
			{
				if ((this._FormID != value))
				{
					if (this._Formulare.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFormIDChanging(value);
					this.SendPropertyChanging();
					this._FormID = value;
					this.SendPropertyChanged("FormID");
					this.OnFormIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(14,4) holds at most 10 digits before the point and 4 after, e.g.
		/// 1234567890.1234; null means no value.
		/// </summary>
		[Column(Storage="_Wert", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> Wert
		{
			get
			{
				return this._Wert;
			}
			set
			{
				// Lifted != on nullable decimals treats null and null as equal but null and 0 as
				// different, so going from null to 0 raises both events.
				if ((this._Wert != value))
				{
					this.OnWertChanging(value);
					this.SendPropertyChanging();
					this._Wert = value;
					this.SendPropertyChanged("Wert");
					this.OnWertChanged();
				}
			}
		}
		
		[Column(Storage="_WertStdev", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> WertStdev
		{
			get
			{
				return this._WertStdev;
			}
			set
			{
				if ((this._WertStdev != value))
				{
					this.OnWertStdevChanging(value);
					this.SendPropertyChanging();
					this._WertStdev = value;
					this.SendPropertyChanged("WertStdev");
					this.OnWertStdevChanged();
				}
			}
		}
		
		/// <summary>
		/// Collection side of the link to indicator rows, matched on FormZielID in both tables.
		/// </summary>
		[Association(Name="FormularZiele_FormularZielIndikatoren", Storage="_FormularZielIndikatoren", ThisKey="FormZielID", OtherKey="FormZielID")]
		public EntitySet<FormularZielIndikatoren> FormularZielIndikatoren
		{
			get
			{
				return this._FormularZielIndikatoren;
			}
			set
			{
				// Assign replaces the set's contents with the given items rather than swapping out
				// the set object, so the set built in the constructor, with its callbacks, stays
				// in use.
				this._FormularZielIndikatoren.Assign(value);
			}
		}
		
		[Association(Name="Ziele_FormularZiele", Storage="_Ziele", ThisKey="ZielID", OtherKey="ZielID", IsForeignKey=true)]
		public Ziele Ziele
		{
			get
			{
				return this._Ziele.Entity;
			}
			set
			{
				Ziele previousValue = this._Ziele.Entity;
				// The second test lets a first assignment through even when the value equals the
				// current one, for example null onto a never-set reference, and that marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._Ziele.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Ziele.Entity = null;
						previousValue.FormularZiele.Remove(this);
					}
					this._Ziele.Entity = value;
					if ((value != null))
					{
						value.FormularZiele.Add(this);
						// Writes the field directly instead of going through ZielID, whose setter
						// would throw now that the reference is assigned.
						this._ZielID = value.ZielID;
					}
					else
					{
						// With no goal the key falls back to 0, the int default.
						this._ZielID = default(int);
					}
					this.SendPropertyChanged("Ziele");
				}
			}
		}
		
		/// <summary>
		/// Same two-way sync as Ziele, for the form this goal row belongs to, keyed by FormID.
		/// </summary>
		[Association(Name="Formulare_FormularZiele", Storage="_Formulare", ThisKey="FormID", OtherKey="FormID", IsForeignKey=true)]
		public Formulare Formulare
		{
			get
			{
				return this._Formulare.Entity;
			}
			set
			{
				Formulare previousValue = this._Formulare.Entity;
				if (((previousValue != value) 
							|| (this._Formulare.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Formulare.Entity = null;
						previousValue.FormularZiele.Remove(this);
					}
					this._Formulare.Entity = value;
					if ((value != null))
					{
						value.FormularZiele.Add(this);
						this._FormID = value.FormID;
					}
					else
					{
						this._FormID = default(int);
					}
					this.SendPropertyChanged("Formulare");
				}
			}
		}


		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raised before each field is written, so a listener can still read the old state; with no
		/// handler attached nothing happens.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the field is written, carrying the name of the changed property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an indicator row is added to FormularZielIndikatoren; setting the row's
		/// reference copies this row's FormZielID into the row.
		/// </summary>
		private void attach_FormularZielIndikatoren(FormularZielIndikatoren entity)
		{
			this.SendPropertyChanging();
			entity.FormularZiele = this;
		}
		
		/// <summary>
		/// Runs on removal from the set; clearing the row's reference resets its FormZielID to 0.
		/// </summary>
		private void detach_FormularZielIndikatoren(FormularZielIndikatoren entity)
		{
			this.SendPropertyChanging();
			entity.FormularZiele = null;
		}

		/// <summary>
		/// The getter never returns null. When no goal is assigned, it creates an empty Ziele and
		/// stores it through the Ziele setter, which raises PropertyChanging and takes ZielID from
		/// the new object. The setter adds a SelectedZiel notification on top of the one the Ziele
		/// setter raises.
		/// </summary>
		public Ziele SelectedZiel
		{
			get
			{
				if (this.Ziele == null)
					this.Ziele = new Ziele();
				return this.Ziele;
			}
			set
			{
				this.Ziele = value;
				this.SendPropertyChanged("SelectedZiel");
			}
		}

		private DelegateCommand _neuIndikatorCommand;
		/// <summary>
		/// The command is built on first read, and the same instance is returned afterwards.
		/// </summary>
		public ICommand NeuIndikatorCommand
		{
			get
			{
				if (_neuIndikatorCommand == null)
				{
					_neuIndikatorCommand = new DelegateCommand(this.NeuIndikatorExecuted, this.NeuIndikatorCanExecute, false);
				}

				return _neuIndikatorCommand;
			}
		}


		/// <summary>
		/// Builds a new indicator row linked both to this form goal and to a new goal indicator of
		/// the same goal, then writes a status line. Ziele must be set beforehand, because its
		/// Beschreibung goes into the message.
		/// </summary>
		public void NeuIndikatorExecuted()
		{
			FormularZielIndikatoren neuFZI = new FormularZielIndikatoren();
			// The reference setter already adds the row to this.FormularZielIndikatoren and copies
			// FormZielID into it.
			neuFZI.FormularZiele = this;
			// A fresh ZielIndikatoren has ZielIndID 0 until the database assigns one, so the row's
			// ZielIndID becomes 0 here.
			neuFZI.ZielIndikatoren = new ZielIndikatoren();
			// Attaches the new indicator to this row's goal, which adds it to that goal's
			// ZielIndikatoren and copies the goal's ZielID.
			neuFZI.ZielIndikatoren.Ziele = this.Ziele;
			// The status update casts the main window's DataContext to MainWindowViewModel, so
			// that window must carry that view model.
			this.FormularZielIndikatoren.Add(neuFZI);
			((MainWindowViewModel)App.Current.MainWindow.DataContext).StatusText = "Neuer Inidkator für Ziel \"" + this.Ziele.Beschreibung + "\"";
		}

		/// <summary>
		/// Always true, so the command is always enabled.
		/// </summary>
		public bool NeuIndikatorCanExecute()
		{
			return true;
		}
	}
	
	[Table(Name="dbo.FormularZielIndikatoren")]
	public partial class FormularZielIndikatoren : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _FormZielID;
		private int _ZielIndID;
		private System.Nullable<decimal> _Wert;
		private System.Nullable<decimal> _WertStdev;
		private EntityRef<FormularZiele> _FormularZiele;
		private EntityRef<ZielIndikatoren> _ZielIndikatoren;

		#region Extensibility Method Definitions
		partial void OnFormZielIDChanging(int value);
		partial void OnFormZielIDChanged();
		partial void OnZielIndIDChanging(int value);
		partial void OnZielIndIDChanged();
		partial void OnWertChanging(System.Nullable<decimal> value);
		partial void OnWertChanged();
		partial void OnWertStdevChanging(System.Nullable<decimal> value);
		partial void OnWertStdevChanged();
		#endregion

		/// <summary>
		/// Both references start empty and unassigned, so the two key setters accept values until a
		/// reference is set.
		/// </summary>
		public FormularZielIndikatoren()
		{
			this._FormularZiele = default(EntityRef<FormularZiele>);
			this._ZielIndikatoren = default(EntityRef<ZielIndikatoren>);
		}
		
		/// <summary>
		/// First half of a two-column primary key shared with ZielIndID, giving one row per pair of
		/// form goal and goal indicator; the database does not generate it.
		/// </summary>
		[Column(Storage="_FormZielID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int FormZielID
		{
			get
			{
				return this._FormZielID;
			}
			set
			{
				if ((this._FormZielID != value))
				{
					if (this._FormularZiele.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFormZielIDChanging(value);
					this.SendPropertyChanging();
					this._FormZielID = value;
					this.SendPropertyChanged("FormZielID");
					this.OnFormZielIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Second key column, filled from ZielIndikatoren when that reference is set.
		/// </summary>
		[Column(Storage="_ZielIndID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ZielIndID
		{
			get
			{
				return this._ZielIndID;
			}
			set
			{
				if ((this._ZielIndID != value))
				{
					if (this._ZielIndikatoren.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnZielIndIDChanging(value);
					this.SendPropertyChanging();
					this._ZielIndID = value;
					this.SendPropertyChanged("ZielIndID");
					this.OnZielIndIDChanged();
				}
			}
		}
		
		[Column(Storage="_Wert", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> Wert
		{
			get
			{
				return this._Wert;
			}
			set
			{
				if ((this._Wert != value))
				{
					this.OnWertChanging(value);
					this.SendPropertyChanging();
					this._Wert = value;
					this.SendPropertyChanged("Wert");
					this.OnWertChanged();
				}
			}
		}
		
		[Column(Storage="_WertStdev", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> WertStdev
		{
			get
			{
				return this._WertStdev;
			}
			set
			{
				if ((this._WertStdev != value))
				{
					this.OnWertStdevChanging(value);
					this.SendPropertyChanging();
					this._WertStdev = value;
					this.SendPropertyChanged("WertStdev");
					this.OnWertStdevChanged();
				}
			}
		}
		
		[Association(Name="FormularZiele_FormularZielIndikatoren", Storage="_FormularZiele", ThisKey="FormZielID", OtherKey="FormZielID", IsForeignKey=true)]
		public FormularZiele FormularZiele
		{
			get
			{
				return this._FormularZiele.Entity;
			}
			set
			{
				FormularZiele previousValue = this._FormularZiele.Entity;
				// The first test stops recursion. Assigning a parent calls its set's Add, whose
				// attach callback sets this property to the same parent again, and that nested
				// call finds nothing changed and returns.
				if (((previousValue != value) 
							|| (this._FormularZiele.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove because Remove runs the parent's detach callback,
						// which sets this property to null. With the reference already null and
						// assigned, that nested call makes no second change.
						this._FormularZiele.Entity = null;
						previousValue.FormularZielIndikatoren.Remove(this);
					}
					this._FormularZiele.Entity = value;
					if ((value != null))
					{
						value.FormularZielIndikatoren.Add(this);
						// Copies the parent's current FormZielID; for a parent not yet inserted
						// that is 0.
						this._FormZielID = value.FormZielID;
					}
					else
					{
						this._FormZielID = default(int);
					}
					this.SendPropertyChanged("FormularZiele");
				}
			}
		}
		
		/// <summary>
		/// Same two-way sync for the goal indicator; the key copied here and the one from
		/// FormularZiele together form this row's primary key.
		/// </summary>
		[Association(Name="ZielIndikatoren_FormularZielIndikatoren", Storage="_ZielIndikatoren", ThisKey="ZielIndID", OtherKey="ZielIndID", IsForeignKey=true)]
		public ZielIndikatoren ZielIndikatoren
		{
			get
			{
				return this._ZielIndikatoren.Entity;
			}
			set
			{
				ZielIndikatoren previousValue = this._ZielIndikatoren.Entity;
				if (((previousValue != value) 
							|| (this._ZielIndikatoren.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ZielIndikatoren.Entity = null;
						previousValue.FormularZielIndikatoren.Remove(this);
					}
					this._ZielIndikatoren.Entity = value;
					if ((value != null))
					{
						value.FormularZielIndikatoren.Add(this);
						this._ZielIndID = value.ZielIndID;
					}
					else
					{
						this._ZielIndID = default(int);
					}
					this.SendPropertyChanged("ZielIndikatoren");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[Table(Name="dbo.ZielIndikatoren")]
	public partial class ZielIndikatoren : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ZielIndID;
		private System.Nullable<int> _ZielID;
		private string _Beschreibung;
		private System.Nullable<decimal> _Ziel;
		private EntitySet<FormularZielIndikatoren> _FormularZielIndikatoren;
		private EntityRef<Ziele> _Ziele;

		#region Extensibility Method Definitions
		partial void OnZielIndIDChanging(int value);
		partial void OnZielIndIDChanged();
		partial void OnZielIDChanging(System.Nullable<int> value);
		partial void OnZielIDChanged();
		partial void OnBeschreibungChanging(string value);
		partial void OnBeschreibungChanged();
		partial void OnZielChanging(System.Nullable<decimal> value);
		partial void OnZielChanged();
		#endregion

		public ZielIndikatoren()
		{
			this._FormularZielIndikatoren = new EntitySet<FormularZielIndikatoren>(new Action<FormularZielIndikatoren>(this.attach_FormularZielIndikatoren), new Action<FormularZielIndikatoren>(this.detach_FormularZielIndikatoren));
			this._Ziele = default(EntityRef<Ziele>);
		}
		
		/// <summary>
		/// Database identity, read back after insert like FormZielID on FormularZiele.
		/// </summary>
		[Column(Storage="_ZielIndID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ZielIndID
		{
			get
			{
				return this._ZielIndID;
			}
			set
			{
				if ((this._ZielIndID != value))
				{
					this.OnZielIndIDChanging(value);
					this.SendPropertyChanging();
					this._ZielIndID = value;
					this.SendPropertyChanged("ZielIndID");
					this.OnZielIndIDChanged();
				}
			}
		}
		
		/// <summary>
		/// A nullable key, so an indicator may exist without a goal; clearing Ziele sets it back to
		/// null, not 0.
		/// </summary>
		[Column(Storage="_ZielID", DbType="Int")]
		public System.Nullable<int> ZielID
		{
			get
			{
				return this._ZielID;
			}
			set
			{
				// Lifted comparison: a change from null to any number, or back, counts as a
				// change.
				if ((this._ZielID != value))
				{
					if (this._Ziele.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnZielIDChanging(value);
					this.SendPropertyChanging();
					this._ZielID = value;
					this.SendPropertyChanged("ZielID");
					this.OnZielIDChanged();
				}
			}
		}
		
		/// <summary>
		/// At most 255 characters in a non-Unicode column; null is allowed.
		/// </summary>
		[Column(Storage="_Beschreibung", DbType="VarChar(255)")]
		public string Beschreibung
		{
			get
			{
				return this._Beschreibung;
			}
			set
			{
				if ((this._Beschreibung != value))
				{
					this.OnBeschreibungChanging(value);
					this.SendPropertyChanging();
					this._Beschreibung = value;
					this.SendPropertyChanged("Beschreibung");
					this.OnBeschreibungChanged();
				}
			}
		}
		
		[Column(Storage="_Ziel", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> Ziel
		{
			get
			{
				return this._Ziel;
			}
			set
			{
				if ((this._Ziel != value))
				{
					this.OnZielChanging(value);
					this.SendPropertyChanging();
					this._Ziel = value;
					this.SendPropertyChanged("Ziel");
					this.OnZielChanged();
				}
			}
		}
		
		/// <summary>
		/// Collection side of the link from indicator rows, matched on ZielIndID.
		/// </summary>
		[Association(Name="ZielIndikatoren_FormularZielIndikatoren", Storage="_FormularZielIndikatoren", ThisKey="ZielIndID", OtherKey="ZielIndID")]
		public EntitySet<FormularZielIndikatoren> FormularZielIndikatoren
		{
			get
			{
				return this._FormularZielIndikatoren;
			}
			set
			{
				this._FormularZielIndikatoren.Assign(value);
			}
		}
		
		/// <summary>
		/// Keeps this indicator listed in its goal's ZielIndikatoren set, with the same recursion
		/// and ordering rules as the other reference setters.
		/// </summary>
		[Association(Name="Ziele_ZielIndikatoren", Storage="_Ziele", ThisKey="ZielID", OtherKey="ZielID", IsForeignKey=true)]
		public Ziele Ziele
		{
			get
			{
				return this._Ziele.Entity;
			}
			set
			{
				Ziele previousValue = this._Ziele.Entity;
				if (((previousValue != value) 
							|| (this._Ziele.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Ziele.Entity = null;
						previousValue.ZielIndikatoren.Remove(this);
					}
					this._Ziele.Entity = value;
					if ((value != null))
					{
						value.ZielIndikatoren.Add(this);
						// Writes the field directly because the ZielID setter would throw once the
						// reference is assigned.
						this._ZielID = value.ZielID;
					}
					else
					{
						// Unlike the int keys elsewhere, the cleared key here is null.
						this._ZielID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Ziele");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a row is added to this indicator's FormularZielIndikatoren; pointing the row
		/// here copies ZielIndID into the row's key.
		/// </summary>
		private void attach_FormularZielIndikatoren(FormularZielIndikatoren entity)
		{
			this.SendPropertyChanging();
			entity.ZielIndikatoren = this;
		}
		
		/// <summary>
		/// Runs on removal; clearing the row's reference resets its ZielIndID to 0.
		/// </summary>
		private void detach_FormularZielIndikatoren(FormularZielIndikatoren entity)
		{
			this.SendPropertyChanging();
			entity.ZielIndikatoren = null;
		}

	}
}
