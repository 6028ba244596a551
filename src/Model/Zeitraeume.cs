/*
 * Maps a row of dbo.Zeitraeume: a period with a database-generated ID, an optional title, and
 * start and end dates. It holds the Formulare and ZeitraumIndikatoren rows that reference it.
 * Adding an entity to either set fires a callback that points that entity's Zeitraeume property at
 * this instance, and removing it clears that property, which in turn updates the child's
 * ZeitraumID. IsSelected sits next to the mapped columns but has no Column attribute, so it is
 * state of the in-memory object and is neither read from nor written to the table.
 */
namespace PeltaNor.Alrerio.Scorecard.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Zeitraeume")]
	public partial class Zeitraeume : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ZeitraumID;
		
		private string _Titel;
		
		private System.DateTime _DatumVon;
		
		private System.DateTime _DatumBis;
		
		private EntitySet<Formulare> _Formulare;
		
		private EntitySet<ZeitraumIndikatoren> _ZeitraumIndikatoren;

		/// <summary>
		/// Not mapped to any column; its value exists only on this object.
		/// </summary>
		private bool _isSelected;
		
		public Zeitraeume()
		{
			this._Formulare = new EntitySet<Formulare>(new Action<Formulare>(this.attach_Formulare), new Action<Formulare>(this.detach_Formulare));
			this._ZeitraumIndikatoren = new EntitySet<ZeitraumIndikatoren>(new Action<ZeitraumIndikatoren>(this.attach_ZeitraumIndikatoren), new Action<ZeitraumIndikatoren>(this.detach_ZeitraumIndikatoren));
			OnCreated();
		}
		
		/// <summary>
		/// Filled by the identity column and read back after insert, so it stays 0 on an unsaved
		/// instance unless set by hand.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZeitraumID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ZeitraumID
		{
			get
			{
				return this._ZeitraumID;
			}
			set
			{
				if ((this._ZeitraumID != value))
				{
					this.OnZeitraumIDChanging(value);
					this.SendPropertyChanging();
					this._ZeitraumID = value;
					this.SendPropertyChanged("ZeitraumID");
					this.OnZeitraumIDChanged();
				}
			}
		}
		
		/// <summary>
		/// VarChar(255) without NOT NULL, so null is a valid title. The setter's string comparison
		/// treats null and empty as different values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Titel", DbType="VarChar(255)")]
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
		
		/// <summary>
		/// Maps to a SQL Date column, which holds no time of day, so any time part of the value is
		/// not kept in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatumVon", DbType="Date NOT NULL")]
		public System.DateTime DatumVon
		{
			get
			{
				return this._DatumVon;
			}
			set
			{
				if ((this._DatumVon != value))
				{
					this.OnDatumVonChanging(value);
					this.SendPropertyChanging();
					this._DatumVon = value;
					this.SendPropertyChanged("DatumVon");
					this.OnDatumVonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatumBis", DbType="Date NOT NULL")]
		public System.DateTime DatumBis
		{
			get
			{
				return this._DatumBis;
			}
			set
			{
				if ((this._DatumBis != value))
				{
					this.OnDatumBisChanging(value);
					this.SendPropertyChanging();
					this._DatumBis = value;
					this.SendPropertyChanged("DatumBis");
					this.OnDatumBisChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Zeitraeume_Formulare", Storage="_Formulare", ThisKey="ZeitraumID", OtherKey="ZeitraumID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Zeitraeume_ZeitraumIndikatoren", Storage="_ZeitraumIndikatoren", ThisKey="ZeitraumID", OtherKey="ZeitraumID")]
		public EntitySet<ZeitraumIndikatoren> ZeitraumIndikatoren
		{
			get
			{
				return this._ZeitraumIndikatoren;
			}
			set
			{
				this._ZeitraumIndikatoren.Assign(value);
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

        #region Extensibility Method Definitions

        partial void OnCreated();
        partial void OnZeitraumIDChanging(int value);
        partial void OnZeitraumIDChanged();
        partial void OnTitelChanging(string value);
        partial void OnTitelChanged();
        partial void OnDatumVonChanging(System.DateTime value);
        partial void OnDatumVonChanged();
        partial void OnDatumBisChanging(System.DateTime value);
        partial void OnDatumBisChanged();

        #endregion

        private void attach_Formulare(Formulare entity)
		{
			this.SendPropertyChanging();
			// Setting the form's Zeitraeume property lets that setter copy this period's key into
			// the form's ZeitraumID.
			entity.Zeitraeume = this;
		}
		
		private void detach_Formulare(Formulare entity)
		{
			this.SendPropertyChanging();
			// Clearing the form's Zeitraeume property resets its ZeitraumID to 0.
			entity.Zeitraeume = null;
		}
		
		private void attach_ZeitraumIndikatoren(ZeitraumIndikatoren entity)
		{
			this.SendPropertyChanging();
			// As with forms, the indicator's Zeitraeume setter copies this period's ID into its
			// ZeitraumID, which is part of that row's primary key.
			entity.Zeitraeume = this;
		}
		
		private void detach_ZeitraumIndikatoren(ZeitraumIndikatoren entity)
		{
			this.SendPropertyChanging();
			entity.Zeitraeume = null;
		}

        /// <summary>
        /// A selection flag with change notification. Equal values are ignored, and
        /// PropertyChanging is raised before the write, as for the mapped columns.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                if ((_isSelected != value))
                {
                    this.SendPropertyChanging();
                    this._isSelected = value;
                    this.SendPropertyChanged("IsSelected");
                }
            }
        }
	}
}
#pragma warning restore 1591
