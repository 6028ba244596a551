/*
 * A result-row type for dbo.vwScorecardTeam, mapped by LINQ to SQL column attributes without keys
 * or change events. It adds team, form and type identifiers and a standard deviation to a shape
 * like the house view's. It holds Ziel, Wert and WertStdev as nullable Decimal(14,4) numbers
 * instead of text. Bereich, both descriptions, the four IDs and the date range are declared NOT
 * NULL and use non-nullable C# types. Sortierung, Interpretationshilfe, IstProzent, Titel and the
 * numeric measures stay nullable.
 */
#pragma warning disable 1591

namespace PeltaNor.Alrerio.Scorecard.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Setters only assign when the value differs and raise no events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vwScorecardTeam")]
	public class vwScorecardTeam
	{
		
		/// <summary>
		/// Non-null char here, unlike the nullable Bereich of vwScorecardHaus; the default before
		/// loading is '\0'.
		/// </summary>
		private char _Bereich;
		
		private string _BereichBeschreibung;
		
		private System.Nullable<int> _Sortierung;
		
		private string _Beschreibung;
		
		/// <summary>
		/// Numeric target with four decimal places, holding at most ten digits before the point,
		/// for example 1234567890.1234; null when absent.
		/// </summary>
		private System.Nullable<decimal> _Ziel;
		
		private string _Interpretationshilfe;
		
		/// <summary>
		/// Three-valued: true, false or null. A check like IstProzent == true treats null the same
		/// as false.
		/// </summary>
		private System.Nullable<bool> _IstProzent;
		
		private int _FormID;
		
		private int _TeamID;
		
		private int _ZeitraumID;
		
		/// <summary>
		/// Non-nullable DateTime mapped from a Date column, so the time part is midnight. An unset
		/// instance holds DateTime.MinValue.
		/// </summary>
		private System.DateTime _DatumVon;
		
		private System.DateTime _DatumBis;
		
		private string _Titel;
		
		/// <summary>
		/// Decimal(14,4) measure; null when the source has no value.
		/// </summary>
		private System.Nullable<decimal> _Wert;
		
		/// <summary>
		/// Same Decimal(14,4) range as Wert; null when the source supplies none.
		/// </summary>
		private System.Nullable<decimal> _WertStdev;
		
		/// <summary>
		/// Int NOT NULL, held as a plain int with 0 as its default before loading.
		/// </summary>
		private int _Typ;

        #region Columns
		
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
					this._Bereich = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the string as never null in the mapping, matching the NOT NULL
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BereichBeschreibung", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string BereichBeschreibung
		{
			get
			{
				return this._BereichBeschreibung;
			}
			set
			{
				if ((this._BereichBeschreibung != value))
				{
					this._BereichBeschreibung = value;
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
					this._Sortierung = value;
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
					this._Beschreibung = value;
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
					this._Ziel = value;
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
					this._Interpretationshilfe = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IstProzent", DbType="Bit")]
		public System.Nullable<bool> IstProzent
		{
			get
			{
				return this._IstProzent;
			}
			set
			{
				if ((this._IstProzent != value))
				{
					this._IstProzent = value;
				}
			}
		}
		
		/// <summary>
		/// FormID, TeamID and ZeitraumID are all Int NOT NULL, so each row carries all three
		/// identifiers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormID", DbType="Int NOT NULL")]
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
					this._FormID = value;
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
					this._TeamID = value;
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
					this._ZeitraumID = value;
				}
			}
		}
		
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
					this._DatumVon = value;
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
					this._DatumBis = value;
				}
			}
		}
		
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
					this._Titel = value;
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
				// Nullable<decimal> inequality is value-based, so 2.5m and 2.50m count as equal
				// and are not reassigned.
				if ((this._Wert != value))
				{
					this._Wert = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WertStdev", DbType="Decimal(14,4)")]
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
					this._WertStdev = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Typ", DbType="Int NOT NULL")]
		public int Typ
		{
			get
			{
				return this._Typ;
			}
			set
			{
				if ((this._Typ != value))
				{
					this._Typ = value;
				}
			}
		}

        #endregion
	}
}
#pragma warning restore 1591
