/*
 * Maps a row of dbo.Formulare, identified by a database-generated FormID and linked to one Teams
 * row and one Zeitraeume row through the TeamID and ZeitraumID columns. Each foreign key can be
 * set either as a raw ID or through its navigation property. Once the navigation property has been
 * loaded or assigned, writing a different raw ID throws, so the ID and the reference cannot
 * disagree. The navigation setters keep both ends consistent by removing this form from the old
 * parent's Formulare set and adding it to the new one's. The FormularIndikatoren and FormularZiele
 * callbacks point each child's Formulare property at this form or clear it.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Formulare")]
	public partial class Formulare : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _FormID;
		
		private int _TeamID;
		
		private int _ZeitraumID;
		
		private EntitySet<FormularIndikatoren> _FormularIndikatoren;
		
		private EntitySet<FormularZiele> _FormularZiele;
		
		private EntityRef<Teams> _Teams;
		
		private EntityRef<Zeitraeume> _Zeitraeume;
		
		public Formulare()
		{
			this._FormularIndikatoren = new EntitySet<FormularIndikatoren>(new Action<FormularIndikatoren>(this.attach_FormularIndikatoren), new Action<FormularIndikatoren>(this.detach_FormularIndikatoren));
			this._FormularZiele = new EntitySet<FormularZiele>(new Action<FormularZiele>(this.attach_FormularZiele), new Action<FormularZiele>(this.detach_FormularZiele));
			// A default EntityRef has neither loaded nor been assigned a value, which is what lets
			// the TeamID and ZeitraumID setters accept raw IDs until a navigation property is
			// touched.
			this._Teams = default(EntityRef<Teams>);
			this._Zeitraeume = default(EntityRef<Zeitraeume>);
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the value is read back from the identity
		/// column after an insert, so a new instance holds 0 until it is saved unless set by hand.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.OnFormIDChanging(value);
					this.SendPropertyChanging();
					this._FormID = value;
					this.SendPropertyChanged("FormID");
					this.OnFormIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TeamID", DbType="Int NOT NULL")]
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
					// Changing the raw key while Teams already holds an entity would leave the ID
					// and the reference pointing at different rows, so the write is refused.
					if (this._Teams.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTeamIDChanging(value);
					this.SendPropertyChanging();
					this._TeamID = value;
					this.SendPropertyChanged("TeamID");
					this.OnTeamIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZeitraumID", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Formulare_FormularIndikatoren", Storage="_FormularIndikatoren", ThisKey="FormID", OtherKey="FormID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Formulare_FormularZiele", Storage="_FormularZiele", ThisKey="FormID", OtherKey="FormID")]
		public EntitySet<FormularZiele> FormularZiele
		{
			get
			{
				return this._FormularZiele;
			}
			set
			{
				this._FormularZiele.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Teams_Formulare", Storage="_Teams", ThisKey="TeamID", OtherKey="TeamID", IsForeignKey=true)]
		public Teams Teams
		{
			get
			{
				return this._Teams.Entity;
			}
			set
			{
				Teams previousValue = this._Teams.Entity;
				// The second condition makes even a first assignment of null run the body, which
				// marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Teams.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Teams.Entity = null;
						previousValue.Formulare.Remove(this);
					}
					this._Teams.Entity = value;
					if ((value != null))
					{
						value.Formulare.Add(this);
						// The key field is written directly rather than through TeamID, so the
						// exception guard and the TeamID hooks and events are bypassed. Only Teams
						// is announced.
						this._TeamID = value.TeamID;
					}
					else
					{
						this._TeamID = default(int);
					}
					this.SendPropertyChanged("Teams");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Zeitraeume_Formulare", Storage="_Zeitraeume", ThisKey="ZeitraumID", OtherKey="ZeitraumID", IsForeignKey=true)]
		public Zeitraeume Zeitraeume
		{
			get
			{
				return this._Zeitraeume.Entity;
			}
			set
			{
				Zeitraeume previousValue = this._Zeitraeume.Entity;
				if (((previousValue != value) 
							|| (this._Zeitraeume.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove matters:
						// Zeitraeume.detach_Formulare sets this property to null, and because the
						// reference is then already null and assigned, that nested call fails the
						// guard instead of recursing.
						this._Zeitraeume.Entity = null;
						previousValue.Formulare.Remove(this);
					}
					this._Zeitraeume.Entity = value;
					if ((value != null))
					{
						// Entity is set before Add for the same reason: attach_Formulare assigns
						// value to this property again, which is then a no-op. Example: moving
						// from a period with ID 5 to one with ID 7 removes this form from the
						// first set, adds it to the second and leaves ZeitraumID at 7.
						value.Formulare.Add(this);
						this._ZeitraumID = value.ZeitraumID;
					}
					else
					{
						// With no period, the key falls back to 0, the default of int.
						this._ZeitraumID = default(int);
					}
					this.SendPropertyChanged("Zeitraeume");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
        partial void OnFormIDChanging(int value);
        partial void OnFormIDChanged();
        partial void OnTeamIDChanging(int value);
        partial void OnTeamIDChanged();
        partial void OnZeitraumIDChanging(int value);
        partial void OnZeitraumIDChanged();

        #endregion

        private void attach_FormularIndikatoren(FormularIndikatoren entity)
		{
			// Announcing the change on this form before the child is relinked lets a listener note
			// that the form is being modified.
			this.SendPropertyChanging();
			entity.Formulare = this;
		}
		
		private void detach_FormularIndikatoren(FormularIndikatoren entity)
		{
			this.SendPropertyChanging();
			entity.Formulare = null;
		}
		
		private void attach_FormularZiele(FormularZiele entity)
		{
			this.SendPropertyChanging();
			entity.Formulare = this;
		}
		
		private void detach_FormularZiele(FormularZiele entity)
		{
			this.SendPropertyChanging();
			entity.Formulare = null;
		}
	}
}
#pragma warning restore 1591
