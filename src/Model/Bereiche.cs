/*
 * Maps each row of the dbo.Bereiche table, keyed by a one-character code, to an entity that raises
 * PropertyChanging before and PropertyChanged after each write to its mapped columns. It owns two
 * child collections, TeamIndikatoren and HausIndikatoren. Their add and remove callbacks point
 * each child's Bereiche property at this instance or clear it, so the in-memory relation is kept
 * on both sides. Partial hook methods let other parts of the class react to creation and to writes
 * of the two columns.
 */
namespace PeltaNor.Alrerio.Scorecard.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Bereiche")]
	public partial class Bereiche : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is raised for every pending change, so
		/// no allocation happens per write.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private char _Bereich;
		
		private string _Beschreibung;
		
		private EntitySet<TeamIndikatoren> _TeamIndikatoren;
		
		private EntitySet<HausIndikatoren> _HausIndikatoren;
		
		public Bereiche()
		{
			// EntitySet invokes the two delegates whenever an entity is added to or removed from
			// the collection, which keeps each child's back-reference in step.
			this._TeamIndikatoren = new EntitySet<TeamIndikatoren>(new Action<TeamIndikatoren>(this.attach_TeamIndikatoren), new Action<TeamIndikatoren>(this.detach_TeamIndikatoren));
			this._HausIndikatoren = new EntitySet<HausIndikatoren>(new Action<HausIndikatoren>(this.attach_HausIndikatoren), new Action<HausIndikatoren>(this.detach_HausIndikatoren));
			OnCreated();
		}
		
		/// <summary>
		/// This primary key is supplied by the caller, not by the database. The setter runs its
		/// hooks and events only when the new character differs from the current one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bereich", DbType="Char(1) NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Bereiche_TeamIndikatoren", Storage="_TeamIndikatoren", ThisKey="Bereich", OtherKey="Bereich")]
		public EntitySet<TeamIndikatoren> TeamIndikatoren
		{
			get
			{
				return this._TeamIndikatoren;
			}
			set
			{
				// Assign copies value's items into the existing set instead of replacing the
				// field, so the callbacks registered in the constructor stay in place.
				this._TeamIndikatoren.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Bereiche_HausIndikatoren", Storage="_HausIndikatoren", ThisKey="Bereich", OtherKey="Bereich")]
		public EntitySet<HausIndikatoren> HausIndikatoren
		{
			get
			{
				return this._HausIndikatoren;
			}
			set
			{
				this._HausIndikatoren.Assign(value);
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
        partial void OnBereichChanging(char value);
        partial void OnBereichChanged();
        partial void OnBeschreibungChanging(string value);
        partial void OnBeschreibungChanged();

        #endregion

        /// <summary>
        /// Raising PropertyChanging on this parent before linking the child lets a listener record
        /// that this entity is being modified.
        /// </summary>
        private void attach_TeamIndikatoren(TeamIndikatoren entity)
		{
			this.SendPropertyChanging();
			entity.Bereiche = this;
		}
		
		private void detach_TeamIndikatoren(TeamIndikatoren entity)
		{
			this.SendPropertyChanging();
			entity.Bereiche = null;
		}
		
		private void attach_HausIndikatoren(HausIndikatoren entity)
		{
			this.SendPropertyChanging();
			entity.Bereiche = this;
		}
		
		private void detach_HausIndikatoren(HausIndikatoren entity)
		{
			this.SendPropertyChanging();
			entity.Bereiche = null;
		}
	}
}
#pragma warning restore 1591
