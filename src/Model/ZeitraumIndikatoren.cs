/*
 * Maps a row of dbo.ZeitraumIndikatoren, which stores an optional text value for one pairing of a
 * Zeitraeume period and a HausIndikatoren indicator. The primary key is the pair of ZeitraumID and
 * HausIndID, and each half is also a foreign key with its own navigation property. Keys can be set
 * directly only while the matching navigation reference is untouched; after that they follow the
 * referenced entity. The navigation setters move this row between the parents' ZeitraumIndikatoren
 * sets.
 */
namespace PeltaNor.Alrerio.Scorecard.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ZeitraumIndikatoren")]
	public partial class ZeitraumIndikatoren : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ZeitraumID;
		
		private int _HausIndID;
		
		private string _Wert;
		
		private EntityRef<Zeitraeume> _Zeitraeume;
		
		private EntityRef<HausIndikatoren> _HausIndikatoren;
		
		public ZeitraumIndikatoren()
        {
            // Starting both references unassigned is what allows the key setters below to accept
            // raw IDs, for example when building a row from two known IDs without loading the
            // parents.
            this._Zeitraeume = default(EntityRef<Zeitraeume>);
            this._HausIndikatoren = default(EntityRef<HausIndikatoren>);
            OnCreated();
        }
		
		/// <summary>
		/// This is half of a composite key. Together with HausIndID it must be unique, so one
		/// period and indicator pair can hold only one value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZeitraumID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// The write is refused once Zeitraeume is loaded or assigned, since the column
					// and the reference must name the same period.
					if (this._Zeitraeume.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnZeitraumIDChanging(value);
					this.SendPropertyChanging();
					this._ZeitraumID = value;
					this.SendPropertyChanged("ZeitraumID");
					this.OnZeitraumIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HausIndID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					if (this._HausIndikatoren.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnHausIndIDChanging(value);
					this.SendPropertyChanging();
					this._HausIndID = value;
					this.SendPropertyChanged("HausIndID");
					this.OnHausIndIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Held as text of up to 31 characters and nullable; the setter stores it as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wert", DbType="VarChar(31)")]
		public string Wert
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Zeitraeume_ZeitraumIndikatoren", Storage="_Zeitraeume", ThisKey="ZeitraumID", OtherKey="ZeitraumID", IsForeignKey=true)]
		public Zeitraeume Zeitraeume
		{
			get
			{
				return this._Zeitraeume.Entity;
			}
			set
			{
				Zeitraeume previousValue = this._Zeitraeume.Entity;
				// The body runs when the period changes or when the reference has never been
				// loaded or assigned, so a first assignment of null still marks it as assigned.
				if (((previousValue != value) 
							|| (this._Zeitraeume.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Nulling the reference first means the old period's detach callback,
						// which sets this property to null, meets an unchanged, assigned reference
						// and returns without recursing.
						this._Zeitraeume.Entity = null;
						previousValue.ZeitraumIndikatoren.Remove(this);
					}
					this._Zeitraeume.Entity = value;
					if ((value != null))
					{
						value.ZeitraumIndikatoren.Add(this);
						this._ZeitraumID = value.ZeitraumID;
					}
					else
					{
						// Removing the period sets ZeitraumID to 0 while the row keeps its other
						// key half, so the composite key becomes (0, HausIndID).
						this._ZeitraumID = default(int);
					}
					this.SendPropertyChanged("Zeitraeume");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="HausIndikatoren_ZeitraumIndikatoren", Storage="_HausIndikatoren", ThisKey="HausIndID", OtherKey="HausIndID", IsForeignKey=true)]
		public HausIndikatoren HausIndikatoren
		{
			get
			{
				return this._HausIndikatoren.Entity;
			}
			set
			{
				HausIndikatoren previousValue = this._HausIndikatoren.Entity;
				if (((previousValue != value) 
							|| (this._HausIndikatoren.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._HausIndikatoren.Entity = null;
						previousValue.ZeitraumIndikatoren.Remove(this);
					}
					this._HausIndikatoren.Entity = value;
					if ((value != null))
					{
						value.ZeitraumIndikatoren.Add(this);
						// Copying the indicator's ID writes the field directly, so HausIndID's
						// hooks and events do not fire. Only HausIndikatoren is announced.
						this._HausIndID = value.HausIndID;
					}
					else
					{
						this._HausIndID = default(int);
					}
					this.SendPropertyChanged("HausIndikatoren");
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

        #region Extensibility Method Definitions

        partial void OnCreated();
        partial void OnZeitraumIDChanging(int value);
        partial void OnZeitraumIDChanged();
        partial void OnHausIndIDChanging(int value);
        partial void OnHausIndIDChanged();
        partial void OnWertChanging(string value);
        partial void OnWertChanged();

        #endregion
    }
}
#pragma warning restore 1591
