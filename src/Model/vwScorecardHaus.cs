/*
 * A result-row type for the dbo.vwScorecardHaus source, mapped by LINQ to SQL column attributes.
 * It implements no change notification, and each setter only stores a value that differs from the
 * current one. No column is marked as primary key, so the DataContext has no identity by which to
 * track updates to these objects. Most columns are nullable, and both Ziel and Wert arrive as text
 * of up to 31 characters rather than as numbers.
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
	/// The class neither raises nor records property changes; it only carries the values read from
	/// each row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vwScorecardHaus")]
	public class vwScorecardHaus
	{
		
		/// <summary>
		/// Nullable char, while HausIndikatoren.Bereich is a non-null char. A NULL in the source
		/// gives HasValue false instead of '\0'.
		/// </summary>
		private System.Nullable<char> _Bereich;
		
		private string _BereichBeschreibung;
		
		/// <summary>
		/// Nullable sort value; a NULL stays null here instead of becoming 0.
		/// </summary>
		private System.Nullable<int> _Sortierung;
		
		private string _Beschreibung;
		
		/// <summary>
		/// VarChar(31) text, the same width as HausIndikatoren.Ziel; this class does no numeric
		/// conversion.
		/// </summary>
		private string _Ziel;
		
		private string _Interpretationshilfe;
		
		private int _ZeitraumID;
		
		/// <summary>
		/// Date columns carry no time of day, so loaded values fall at midnight. Either end may be
		/// null.
		/// </summary>
		private System.Nullable<System.DateTime> _DatumVon;

        private System.Nullable<System.DateTime> _DatumBis;
		
		private string _Titel;

		/// <summary>
		/// Text of up to 31 characters; the value is held as a string, not as a number.
		/// </summary>
		private string _Wert;

        #region Columns
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bereich", DbType="Char(1)")]
		public System.Nullable<char> Bereich
		{
			get
			{
				return this._Bereich;
			}
			set
			{
				// Nullable<char> comparison treats null and null as equal, so only a real change
				// is stored.
				if ((this._Bereich != value))
				{
					this._Bereich = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BereichBeschreibung", DbType="VarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Beschreibung", DbType="VarChar(255)")]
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
		
		/// <summary>
		/// Non-nullable int: the value is always present on the object, with 0 as the default
		/// before it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZeitraumID", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatumVon", DbType="Date")]
		public System.Nullable<System.DateTime> DatumVon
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatumBis", DbType="Date")]
		public System.Nullable<System.DateTime> DatumBis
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
					this._Wert = value;
				}
			}
		}

        #endregion
	}
}
#pragma warning restore 1591
