/*
 * Maps rows of dbo.Ziele for LINQ to SQL and follows the same setter pattern: compare, raise
 * PropertyChanging, store, then raise PropertyChanged with the property name. A row owns two child
 * sets, FormularZiele and ZielIndikatoren, both joined on ZielID. Their attach and detach
 * callbacks point each child's Ziele reference at this row or clear it. IsSelected has no column
 * mapping, so it lives only in memory, yet it raises the same two events as the mapped columns.
 */
#pragma warning disable 1591

namespace PeltaNor.Alrerio.Scorecard.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ziele")]
	public class Ziele : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ZielID;
		
		private string _Beschreibung;
		
		/// <summary>
		/// Decimal(14,4) holds four decimal places and up to ten digits before the point, for
		/// example 1234567890.1234.
		/// </summary>
		private System.Nullable<decimal> _Ziel;

		private EntitySet<FormularZiele> _FormularZiele;
		
		private EntitySet<ZielIndikatoren> _ZielIndikatoren;

        /// <summary>
        /// This field has no ColumnAttribute, so LINQ to SQL neither loads nor saves it.
        /// </summary>
        private bool _isSelected;
        
    #region Extensibility Method Definitions

		
		public Ziele()
		{
		    // Both sets get callbacks that keep each child's Ziele reference in step with set
		    // membership.
		    this._FormularZiele = new EntitySet<FormularZiele>(new Action<FormularZiele>(this.attach_FormularZiele), new Action<FormularZiele>(this.detach_FormularZiele));
		    this._ZielIndikatoren = new EntitySet<ZielIndikatoren>(new Action<ZielIndikatoren>(this.attach_ZielIndikatoren), new Action<ZielIndikatoren>(this.detach_ZielIndikatoren));
		}

    #endregion

        #region Columns

        /// <summary>
        /// The database generates this identity key. It is read back after insert and stays 0 on a
        /// new object unless set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZielID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._ZielID = value;
					this.SendPropertyChanged("ZielID");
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
					this.SendPropertyChanging();
					this._Beschreibung = value;
					this.SendPropertyChanged("Beschreibung");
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
				// Nullable comparison is false when both sides are null and true when only one is.
				// Assigning null over null, or 1.0m over 1.00m, therefore raises nothing.
				if ((this._Ziel != value))
				{
					this.SendPropertyChanging();
					this._Ziel = value;
					this.SendPropertyChanged("Ziel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ziele_FormularZiele", Storage="_FormularZiele", ThisKey="ZielID", OtherKey="ZielID")]
		public EntitySet<FormularZiele> FormularZiele
		{
			get
			{
				return this._FormularZiele;
			}
			set
			{
				// Assign replaces the set's contents with those of value, keeping the same set
				// object and its callbacks.
				this._FormularZiele.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ziele_ZielIndikatoren", Storage="_ZielIndikatoren", ThisKey="ZielID", OtherKey="ZielID")]
		public EntitySet<ZielIndikatoren> ZielIndikatoren
		{
			get
			{
				return this._ZielIndikatoren;
			}
			set
			{
				this._ZielIndikatoren.Assign(value);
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
				// PropertyChanging carries no property name here; only PropertyChanged names the
				// property.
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
		
		private void attach_FormularZiele(FormularZiele entity)
		{
			this.SendPropertyChanging();
			// Runs when a FormularZiele enters the set: it raises a change on this row, then links
			// the child back.
			entity.Ziele = this;
		}
		
		private void detach_FormularZiele(FormularZiele entity)
		{
			this.SendPropertyChanging();
			// Runs when a FormularZiele leaves the set and clears the child's link.
			entity.Ziele = null;
		}
		
		private void attach_ZielIndikatoren(ZielIndikatoren entity)
		{
			this.SendPropertyChanging();
			// Same linking as for FormularZiele, applied to a ZielIndikatoren child entering its
			// set.
			entity.Ziele = this;
		}
		
		private void detach_ZielIndikatoren(ZielIndikatoren entity)
		{
			this.SendPropertyChanging();
			// Clears the ZielIndikatoren child's link when it leaves the set.
			entity.Ziele = null;
		}
        /// <summary>
        /// Raises PropertyChanging and PropertyChanged like the mapped columns, so bound views see
        /// the flag change.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                if ((this._isSelected != value))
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
