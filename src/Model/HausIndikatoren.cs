/*
 * Maps rows of the dbo.HausIndikatoren table to objects for LINQ to SQL. Each column is a property
 * whose setter raises PropertyChanging before a real change and PropertyChanged after it, so a
 * DataContext can track edits. A row links to many ZeitraumIndikatoren through HausIndID and to
 * one Bereiche through the Bereich character. Both sides of each link are kept in step: the
 * EntitySet callbacks set or clear each child's back reference, and the Bereiche setter moves this
 * row between parent collections and copies the parent's key into Bereich.
 */
#pragma warning disable 1591

namespace PeltaNor.Alrerio.Scorecard.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.HausIndikatoren")]
	public class HausIndikatoren : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging raise. Its empty property name means the event does not
		/// say which property is about to change, so one instance serves all setters.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _HausIndID;
		
		private char _Bereich;
		
		private string _Beschreibung;
		
		private string _Interpretationshilfe;
		
		private string _Ziel;
		
		private System.Nullable<int> _Sortierung;
		
		private bool _IstStandard;

		/// <summary>
		/// Children whose HausIndID equals this row's HausIndID. The constructor builds it with the
		/// attach and detach callbacks at the end of the class.
		/// </summary>
		private EntitySet<ZeitraumIndikatoren> _ZeitraumIndikatoren;
		
		/// <summary>
		/// Holds the parent Bereiche object. The _Bereich field carries its key and must stay equal
		/// to the parent's Bereich.
		/// </summary>
		private EntityRef<Bereiche> _Bereiche;
		
    #region Extensibility Method Definitions
		
		public HausIndikatoren()
		{
			// Adding an item to this set calls attach_ZeitraumIndikatoren and removing one calls
			// detach_ZeitraumIndikatoren, so each child's HausIndikatoren reference follows set
			// membership.
			this._ZeitraumIndikatoren = new EntitySet<ZeitraumIndikatoren>(new Action<ZeitraumIndikatoren>(this.attach_ZeitraumIndikatoren), new Action<ZeitraumIndikatoren>(this.detach_ZeitraumIndikatoren));
			this._Bereiche = default(EntityRef<Bereiche>);
		}

    #endregion

        #region Columns

        /// <summary>
        /// The database identity column fills this primary key. AutoSync.OnInsert reads the
        /// generated value back after an insert, so on a new object it stays at its default of 0
        /// unless set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HausIndID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int HausIndID
		{
			get
			{
				return this._HausIndID;
			}
			set
			{
				if ((this._HausIndID != value))
				{
					this.SendPropertyChanging();
					this._HausIndID = value;
					this.SendPropertyChanged("HausIndID");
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
					// Once a Bereiche object has been loaded or assigned, the key may change only
					// through the Bereiche property. Setting it here then throws, so the key and
					// the reference cannot disagree.
					if (this._Bereiche.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Bereich = value;
					this.SendPropertyChanged("Bereich");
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
				// String inequality compares by value, so assigning an equal string raises no
				// events.
				if ((this._Beschreibung != value))
				{
					this.SendPropertyChanging();
					this._Beschreibung = value;
					this.SendPropertyChanged("Beschreibung");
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
					this.SendPropertyChanging();
					this._Interpretationshilfe = value;
					this.SendPropertyChanged("Interpretationshilfe");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ziel", DbType="VarChar(31)")]
		public string Ziel
		{
			get
			{
				return this._Ziel;
			}
			set
			{
				if ((this._Ziel != value))
				{
					this.SendPropertyChanging();
					this._Ziel = value;
					this.SendPropertyChanged("Ziel");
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
					this.SendPropertyChanging();
					this._Sortierung = value;
					this.SendPropertyChanged("Sortierung");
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
					this.SendPropertyChanging();
					this._IstStandard = value;
					this.SendPropertyChanged("IstStandard");
				}
			}
		}

		/// <summary>
		/// One-to-many link: this row's HausIndID is matched against each ZeitraumIndikatoren row's
		/// HausIndID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="HausIndikatoren_ZeitraumIndikatoren", Storage="_ZeitraumIndikatoren", ThisKey="HausIndID", OtherKey="HausIndID")]
		public EntitySet<ZeitraumIndikatoren> ZeitraumIndikatoren
		{
			get
			{
				return this._ZeitraumIndikatoren;
			}
			set
			{
				// Assign replaces the set's contents with those of value rather than swapping the
				// set object, so the callbacks stay wired.
				this._ZeitraumIndikatoren.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Bereiche_HausIndikatoren", Storage="_Bereiche", ThisKey="Bereich", OtherKey="Bereich", IsForeignKey=true)]
		public Bereiche Bereiche
		{
			get
			{
				return this._Bereiche.Entity;
			}
			set
			{
				Bereiche previousValue = this._Bereiche.Entity;
				// The block also runs when the same object is assigned before anything was loaded
				// or assigned. For example, assigning null to an untouched reference still records
				// it as assigned and raises both events.
				if (((previousValue != value) 
							|| (this._Bereiche.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If the removal calls back into
						// this setter with null, the check above sees no change and returns at
						// once.
						this._Bereiche.Entity = null;
						previousValue.HausIndikatoren.Remove(this);
					}
					this._Bereiche.Entity = value;
					if ((value != null))
					{
						// The row is added to the new parent's collection, then the parent's key
						// is copied into _Bereich. Writing the field directly skips the throwing
						// check in the Bereich setter.
						value.HausIndikatoren.Add(this);
						this._Bereich = value.Bereich;
					}
					else
					{
						// With no parent, the key falls back to the default char '\0'.
						this._Bereich = default(char);
					}
					this.SendPropertyChanged("Bereiche");
				}
			}
		}

        #endregion

        #region Changing and Changed Handlers

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Reuses the shared empty-name args instead of allocating one per change.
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

        #endregion
		
		private void attach_ZeitraumIndikatoren(ZeitraumIndikatoren entity)
		{
			this.SendPropertyChanging();
			// Called when a child enters the ZeitraumIndikatoren set. It announces a change on
			// this row first, then points the child at this row.
			entity.HausIndikatoren = this;
		}
		
		private void detach_ZeitraumIndikatoren(ZeitraumIndikatoren entity)
		{
			this.SendPropertyChanging();
			// Called when a child leaves the set. It clears the child's reference so it no longer
			// points here.
			entity.HausIndikatoren = null;
		}
	}
}
#pragma warning restore 1591
