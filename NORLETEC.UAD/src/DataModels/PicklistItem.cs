using NORLETEC.Framework;
using NORLETEC.UAD.API;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.DataModels
{
	[ComVisible(false)]
	public class PicklistItem : IPicklistDataModel
	{
		
		/// <summary>
		/// The default is Required, the strict mode in which a missed abbreviation
		/// lookup throws.
		/// </summary>
		public PicklistItem(string name)
			: this(name, PicklistLookupContent.Required)
			{}

		public PicklistItem(string name, PicklistLookupContent lookup)
			: this(name, lookup, null)
			{}
		
		public PicklistItem(string name, PicklistLookupContent lookup, string notFoundResult)
		{
			Name = name;
			Lookup = lookup;
			// Each key is the abbreviation. The Key of the paired value is the expanded entry that
			// lookups compare and return.
			Items = new Dictionary<string, KeyValuePair<string, string>>();
			NotFoundResult = notFoundResult;
		}

		#region public interfaces

		private string _name;
		public string Name
		{
			get { return _name; }
			private set
			{
				// An empty or null name throws ArgumentException, so every constructor rejects it.
				if (String.IsNullOrEmpty(value))
					throw new ArgumentException("Name is not valid.", "value");
				_name = value;
			}
		}

		public PicklistLookupContent Lookup { get; private set; }
		public Dictionary<string, KeyValuePair<string, string>> Items { get; private set; }
		
		/// <summary>
		/// Returns a string to be returned when:
		/// 
		///		(1) LookupExpandedEntry() cannot find an expanded
		///		entry that matches the provided abbreviated entry.
		///	
		///		(2) LookupAbbreviatedEntry() cannot find a abbreviation 
		///		entry (with matching case) that matches the provided 
		///		expanded entry.
		/// 
		/// This value is only used for lookups that accept both
		/// abbreviations and expansions; otherwise missed lookups
		/// return an empty string or, for strict picklist items,
		/// throw an exception.
		/// </summary>
		public string NotFoundResult { get; private set; }

		/// <summary>
		/// Assuming our picklist data is set up so that the abbreviation
		/// exists as the key of the name-value-pair, and the expanded entry
		/// exists as the value of the name-value-pair, LookupAbbreviatedEntry
		/// find the proper value (the abbreviated entry) when supplied 
		/// an expanded entry.
		/// </summary>
		/// <param name="expandedEntry"></param>
		public string LookupAbbreviatedEntry(string expandedEntry)
		{
			// A null entry throws in expansion-only mode. Otherwise it returns NotFoundResult,
			// which may itself be null.
			if (expandedEntry == null)
			{
				if (Lookup == PicklistLookupContent.Required)
					throw new ApplicationException("Abbreviated Entry not found in Picklist item.  Expanded Entry: NULL.");

				return this.NotFoundResult;
			}

			Trace.ForPicklistItem("LookupAbbreviatedEntry( \"{0}\" )", expandedEntry);

			string output = String.Empty;

			// An empty entry returns empty only when both forms are accepted and NotFoundResult is
			// set. In other modes it goes on to a lookup.
			if (Lookup == PicklistLookupContent.Optional &&
				null != this.NotFoundResult)
			{
				if (String.IsNullOrEmpty(expandedEntry))
					return String.Empty;

				output = this.NotFoundResult;
			}

			// Matching is exact and case-sensitive on the expanded entry. With duplicates, the
			// first key in dictionary order wins.
			IEnumerable<string> matchingAbbreviatedEntries = from item in Items
															 where item.Value.Key == expandedEntry
															 select item.Key;

			Trace.ForPicklistItem("LookupAbbreviatedEntry( \"{0}\" ).  Matching Items = {1}", expandedEntry, matchingAbbreviatedEntries.Count());

			if (matchingAbbreviatedEntries.Count() > 0)
			{
				// get the first abbreviated entry in the result set
				output = matchingAbbreviatedEntries.First();
			}
			else if (Lookup == PicklistLookupContent.Required)
			{
				// A miss in other modes returns NotFoundResult or an empty string.
				throw new ApplicationException(String.Format("Abbreviated Entry not found in Picklist item.  Expanded Entry: \"{0}\".", expandedEntry));
			}

			return (output);
		}

		/// <summary>
		/// Assuming our picklist data is set up so that the abbreviation
		/// exists as the key of the name-value-pair, and the expanded entry
		/// exists as the value of the name-value-pair, LookupExpandedEntry
		/// find the proper value (the expanded entry) when supplied 
		/// an abbreviated entry.
		/// </summary>
		/// <param name="abbreviatedEntry"></param>
		public string LookupExpandedEntry(string abbreviatedEntry)
		{

			string output = string.Empty;

			if ( Lookup == PicklistLookupContent.Optional &&
				 null != this.NotFoundResult &&
				!String.IsNullOrEmpty(abbreviatedEntry))
			{
				output = this.NotFoundResult;
			}

			// A null abbreviation throws NullReferenceException from ToLower. Matching ignores
			// case.
			IEnumerable<string> matchingIdentities = from item in Items
													 where item.Key.ToLower() == abbreviatedEntry.ToLower() 
													 select item.Key;

			if (matchingIdentities.Count() > 0)
			{
				// return the expanded version of the key provided
				output = Items[matchingIdentities.First()].Key;
			}
			else
			{
				// Unlike the abbreviated lookup, a miss here never throws. It only traces and
				// returns an empty string.
				if (Lookup == PicklistLookupContent.Required)
				{
					Trace.ForPicklistItem("Expanded Entry not found in Picklist item. Abbreviated Entry: \"{0}\".", abbreviatedEntry);
				}
			}
			
			return (output);
		}

		#endregion
	}
}
