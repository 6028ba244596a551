namespace PeltaNor.Alrerio.Scorecard.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="AlrerioScorecard")]
	public partial class ScorecardDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
    	
		public ScorecardDataContext() : 
				base(global::PeltaNor.Alrerio.Scorecard.Properties.Settings.Default.AlrerioScorecardConnectionString, mappingSource)
		{
		}
		
		public ScorecardDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public ScorecardDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public ScorecardDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public ScorecardDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public System.Data.Linq.Table<Teams> Teams
		{
			get
			{
				return this.GetTable<Teams>();
			}
		}
		
		public System.Data.Linq.Table<TeamIndikatoren> TeamIndikatoren
		{
			get
			{
				return this.GetTable<TeamIndikatoren>();
			}
		}
		
		public System.Data.Linq.Table<FormularIndikatoren> FormularIndikatoren
		{
			get
			{
				return this.GetTable<FormularIndikatoren>();
			}
		}
		
		public System.Data.Linq.Table<Zeitraeume> Zeitraeume
		{
			get
			{
				return this.GetTable<Zeitraeume>();
			}
		}
		
		public System.Data.Linq.Table<Formulare> Formulare
		{
			get
			{
				return this.GetTable<Formulare>();
			}
		}
		
		public System.Data.Linq.Table<Bereiche> Bereiche
		{
			get
			{
				return this.GetTable<Bereiche>();
			}
		}
		
		public System.Data.Linq.Table<ZeitraumIndikatoren> ZeitraumIndikatoren
		{
			get
			{
				return this.GetTable<ZeitraumIndikatoren>();
			}
		}
		
		public System.Data.Linq.Table<HausIndikatoren> HausIndikatoren
		{
			get
			{
				return this.GetTable<HausIndikatoren>();
			}
		}
		
		public System.Data.Linq.Table<vwScorecardHaus> vwScorecardHaus
		{
			get
			{
				return this.GetTable<vwScorecardHaus>();
			}
		}
		
		public System.Data.Linq.Table<vwScorecardTeam> vwScorecardTeam
		{
			get
			{
				return this.GetTable<vwScorecardTeam>();
			}
		}
		
		public System.Data.Linq.Table<Ziele> Ziele
		{
			get
			{
				return this.GetTable<Ziele>();
			}
		}
		
		public System.Data.Linq.Table<FormularZiele> FormularZiele
		{
			get
			{
				return this.GetTable<FormularZiele>();
			}
		}
		
		public System.Data.Linq.Table<FormularZielIndikatoren> FormularZielIndikatoren
		{
			get
			{
				return this.GetTable<FormularZielIndikatoren>();
			}
		}
		
		public System.Data.Linq.Table<ZielIndikatoren> ZielIndikatoren
		{
			get
			{
				return this.GetTable<ZielIndikatoren>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Teams")]
	public partial class Teams : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _TeamID;
		
		private string _Titel;
		
		private EntitySet<Formulare> _Formulare;
		
		private bool _isSelected = false;
		
        #region Extensibility Method Definitions
		partial void OnTeamIDChanging(int value);
		partial void OnTeamIDChanged();
		partial void OnTitelChanging(string value);
		partial void OnTitelChanged();
		#endregion

		public Teams()
		{
			this._Formulare = new EntitySet<Formulare>(new Action<Formulare>(this.attach_Formulare), new Action<Formulare>(this.detach_Formulare));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TeamID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int TeamID
		{
			get
			{
				return this._TeamID;
			}
			set
			{
				if ((this._TeamID != value))
				{
					this.OnTeamIDChanging(value);
					this.SendPropertyChanging();
					this._TeamID = value;
					this.SendPropertyChanged("TeamID");
					this.OnTeamIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Titel", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string Titel
		{
			get
			{
				return this._Titel;
			}
			set
			{
				if ((this._Titel != value))
				{
					this.OnTitelChanging(value);
					this.SendPropertyChanging();
					this._Titel = value;
					this.SendPropertyChanged("Titel");
					this.OnTitelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Teams_Formulare", Storage="_Formulare", ThisKey="TeamID", OtherKey="TeamID")]
		public EntitySet<Formulare> Formulare
		{
			get
			{
				return this._Formulare;
			}
			set
			{
				this._Formulare.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		public bool IsSelected
		{
			get
			{
				return _isSelected;
			}
			set
			{
				if (_isSelected != value)
				{
					SendPropertyChanging();
					_isSelected = value;
					SendPropertyChanged("IsSelected");
				}
			}
		}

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

		private void attach_Formulare(Formulare entity)
		{
			this.SendPropertyChanging();
			entity.Teams = this;
		}
		
		private void detach_Formulare(Formulare entity)
		{
			this.SendPropertyChanging();
			entity.Teams = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TeamIndikatoren")]
	public partial class TeamIndikatoren : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _TeamIndID;
		
		private char _Bereich;
		
		private string _Beschreibung;
		
		private string _Interpretationshilfe;
		
		private System.Nullable<decimal> _WertMin;
		
		private System.Nullable<decimal> _WertMax;
		
		private System.Nullable<decimal> _Ziel;
		
		private System.Nullable<int> _Sortierung;
		
		private bool _IstStandard;
		
		private bool _IstProzent;
		
		private EntitySet<FormularIndikatoren> _FormularIndikatoren;
		
		private EntityRef<Bereiche> _Bereiche;
		#region Extensibility Method Definitions
		partial void OnTeamIndIDChanging(int value);
		partial void OnTeamIndIDChanged();
		partial void OnBereichChanging(char value);
		partial void OnBereichChanged();
		partial void OnBeschreibungChanging(string value);
		partial void OnBeschreibungChanged();
		partial void OnInterpretationshilfeChanging(string value);
		partial void OnInterpretationshilfeChanged();
		partial void OnWertMinChanging(System.Nullable<decimal> value);
		partial void OnWertMinChanged();
		partial void OnWertMaxChanging(System.Nullable<decimal> value);
		partial void OnWertMaxChanged();
		partial void OnZielChanging(System.Nullable<decimal> value);
		partial void OnZielChanged();
		partial void OnSortierungChanging(System.Nullable<int> value);
		partial void OnSortierungChanged();
		partial void OnIstStandardChanging(bool value);
		partial void OnIstStandardChanged();
		partial void OnIstProzentChanging(bool value);
		partial void OnIstProzentChanged();
		#endregion

		public TeamIndikatoren()
		{
			this._FormularIndikatoren = new EntitySet<FormularIndikatoren>(new Action<FormularIndikatoren>(this.attach_FormularIndikatoren), new Action<FormularIndikatoren>(this.detach_FormularIndikatoren));
			this._Bereiche = default(EntityRef<Bereiche>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TeamIndID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int TeamIndID
		{
			get
			{
				return this._TeamIndID;
			}
			set
			{
				if ((this._TeamIndID != value))
				{
					this.OnTeamIndIDChanging(value);
					this.SendPropertyChanging();
					this._TeamIndID = value;
					this.SendPropertyChanged("TeamIndID");
					this.OnTeamIndIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bereich", DbType="Char(1) NOT NULL")]
		public char Bereich
		{
			get
			{
				return this._Bereich;
			}
			set
			{
				if ((this._Bereich != value))
				{
					if (this._Bereiche.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBereichChanging(value);
					this.SendPropertyChanging();
					this._Bereich = value;
					this.SendPropertyChanged("Bereich");
					this.OnBereichChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Beschreibung", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Interpretationshilfe", DbType="VarChar(255)")]
		public string Interpretationshilfe
		{
			get
			{
				return this._Interpretationshilfe;
			}
			set
			{
				if ((this._Interpretationshilfe != value))
				{
					this.OnInterpretationshilfeChanging(value);
					this.SendPropertyChanging();
					this._Interpretationshilfe = value;
					this.SendPropertyChanged("Interpretationshilfe");
					this.OnInterpretationshilfeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WertMin", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> WertMin
		{
			get
			{
				return this._WertMin;
			}
			set
			{
				if ((this._WertMin != value))
				{
					this.OnWertMinChanging(value);
					this.SendPropertyChanging();
					this._WertMin = value;
					this.SendPropertyChanged("WertMin");
					this.OnWertMinChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WertMax", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> WertMax
		{
			get
			{
				return this._WertMax;
			}
			set
			{
				if ((this._WertMax != value))
				{
					this.OnWertMaxChanging(value);
					this.SendPropertyChanging();
					this._WertMax = value;
					this.SendPropertyChanged("WertMax");
					this.OnWertMaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ziel", DbType="Decimal(14,4)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sortierung", DbType="Int")]
		public System.Nullable<int> Sortierung
		{
			get
			{
				return this._Sortierung;
			}
			set
			{
				if ((this._Sortierung != value))
				{
					this.OnSortierungChanging(value);
					this.SendPropertyChanging();
					this._Sortierung = value;
					this.SendPropertyChanged("Sortierung");
					this.OnSortierungChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IstStandard", DbType="Bit NOT NULL")]
		public bool IstStandard
		{
			get
			{
				return this._IstStandard;
			}
			set
			{
				if ((this._IstStandard != value))
				{
					this.OnIstStandardChanging(value);
					this.SendPropertyChanging();
					this._IstStandard = value;
					this.SendPropertyChanged("IstStandard");
					this.OnIstStandardChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IstProzent", DbType="Bit NOT NULL")]
		public bool IstProzent
		{
			get
			{
				return this._IstProzent;
			}
			set
			{
				if ((this._IstProzent != value))
				{
					this.OnIstProzentChanging(value);
					this.SendPropertyChanging();
					this._IstProzent = value;
					this.SendPropertyChanged("IstProzent");
					this.OnIstProzentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TeamIndikatoren_FormularIndikatoren", Storage="_FormularIndikatoren", ThisKey="TeamIndID", OtherKey="TeamIndID")]
		public EntitySet<FormularIndikatoren> FormularIndikatoren
		{
			get
			{
				return this._FormularIndikatoren;
			}
			set
			{
				this._FormularIndikatoren.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Bereiche_TeamIndikatoren", Storage="_Bereiche", ThisKey="Bereich", OtherKey="Bereich", IsForeignKey=true)]
		public Bereiche Bereiche
		{
			get
			{
				return this._Bereiche.Entity;
			}
			set
			{
				Bereiche previousValue = this._Bereiche.Entity;
				if (((previousValue != value) 
							|| (this._Bereiche.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Bereiche.Entity = null;
						previousValue.TeamIndikatoren.Remove(this);
					}
					this._Bereiche.Entity = value;
					if ((value != null))
					{
						value.TeamIndikatoren.Add(this);
						this._Bereich = value.Bereich;
					}
					else
					{
						this._Bereich = default(char);
					}
					this.SendPropertyChanged("Bereiche");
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

		private void attach_FormularIndikatoren(FormularIndikatoren entity)
		{
			this.SendPropertyChanging();
			entity.TeamIndikatoren = this;
		}
		
		private void detach_FormularIndikatoren(FormularIndikatoren entity)
		{
			this.SendPropertyChanging();
			entity.TeamIndikatoren = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FormularIndikatoren")]
	public partial class FormularIndikatoren : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _FormID;
		
		private int _TeamIndID;
		
		private System.Nullable<decimal> _Wert;
		
		private EntityRef<TeamIndikatoren> _TeamIndikatoren;
		
		private EntityRef<Formulare> _Formulare;
		#region Extensibility Method Definitions
		partial void OnFormIDChanging(int value);
		partial void OnFormIDChanged();
		partial void OnTeamIndIDChanging(int value);
		partial void OnTeamIndIDChanged();
		partial void OnWertChanging(System.Nullable<decimal> value);
		partial void OnWertChanged();
		#endregion

		public FormularIndikatoren()
		{
			this._TeamIndikatoren = default(EntityRef<TeamIndikatoren>);
			this._Formulare = default(EntityRef<Formulare>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TeamIndID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int TeamIndID
		{
			get
			{
				return this._TeamIndID;
			}
			set
			{
				if ((this._TeamIndID != value))
				{
					if (this._TeamIndikatoren.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTeamIndIDChanging(value);
					this.SendPropertyChanging();
					this._TeamIndID = value;
					this.SendPropertyChanged("TeamIndID");
					this.OnTeamIndIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wert", DbType="Decimal(14,4)")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TeamIndikatoren_FormularIndikatoren", Storage="_TeamIndikatoren", ThisKey="TeamIndID", OtherKey="TeamIndID", IsForeignKey=true)]
		public TeamIndikatoren TeamIndikatoren
		{
			get
			{
				return this._TeamIndikatoren.Entity;
			}
			set
			{
				TeamIndikatoren previousValue = this._TeamIndikatoren.Entity;
				if (((previousValue != value) 
							|| (this._TeamIndikatoren.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TeamIndikatoren.Entity = null;
						previousValue.FormularIndikatoren.Remove(this);
					}
					this._TeamIndikatoren.Entity = value;
					if ((value != null))
					{
						value.FormularIndikatoren.Add(this);
						this._TeamIndID = value.TeamIndID;
					}
					else
					{
						this._TeamIndID = default(int);
					}
					this.SendPropertyChanged("TeamIndikatoren");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Formulare_FormularIndikatoren", Storage="_Formulare", ThisKey="FormID", OtherKey="FormID", IsForeignKey=true)]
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
						previousValue.FormularIndikatoren.Remove(this);
					}
					this._Formulare.Entity = value;
					if ((value != null))
					{
						value.FormularIndikatoren.Add(this);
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
}
#pragma warning restore 1591
