using System;
using System.Collections;

namespace Belmetra
{
	/// <summary>
	/// Create some correspondence queries
	/// </summary>
	public class SearchSupport
	{
		/// <summary>
		/// Get the string that displays the person list in the index config view
		/// </summary>
		/// <param name="cachedPersonsStr"></param>
		/// <returns></returns>
		public static string GetCorrespondenceDesc(string cachedPersonsStr)
		{
			// Strings of 40 characters or fewer come back unchanged; a longer one keeps its first
			// 40 characters plus "...", so at most 43 characters are shown.
			string desc = cachedPersonsStr;
			if( desc.Length > 40 ) 
            {
				desc = desc.Substring(0, 40) + "...";
			}											  
			return desc;
		}

		/// <summary>
		/// Get the crudest of unions as query
		/// </summary>
		/// <returns></returns>
		public static string GetCorrespondenceQuery(ArrayList persons, bool from, bool to)
		{
			// An empty list gives an empty query. Two persons give "(p1 query) OR (p2 query)",
			// with no OR after the last one.
			string query = "";
			for( int i = 0; i < persons.Count; i++ ) 
            {
				string person = (string)persons[i];
				string personQuery = "(" + GetCorrespondenceSinglePerson(person, from, to) + ")";
				query += personQuery;
				if( i < persons.Count - 1 ) 
					query += " OR ";
			}
			return query;
		}
		/// <summary>
		/// Get a persons array splitted with ;
		/// </summary>
		/// <param name="persons"></param>
		/// <returns></returns>
		public static string[] GetPersons(string persons)
		{
			// An empty or whitespace-only string gives an empty array rather than one blank name.
			if( persons.Trim() == "" ) return new string[0];
			// Empty entries such as the one from ";;" are dropped here, but an entry of spaces
			// survives until it is trimmed below and ends up as "".
			string[] names = persons.Split( new string[]{";"}, StringSplitOptions.RemoveEmptyEntries );
			for( int i = 0; i < names.Length; i++) 
			{
				names[i] = names[i].Trim();
				// Quotes are stripped because each name is later wrapped in double quotes inside
				// the query.
				names[i] = names[i].Replace("'", "");
				names[i] = names[i].Replace("\"", "");
			}
			return names;
		}
	

		/// <summary>
		/// Get a single person for the correspondence query
		/// </summary>
		/// <param name="person"></param>
		/// <param name="from"></param>
		/// <param name="to"></param>
		/// <returns></returns>
		public static string GetCorrespondenceSinglePerson( string person, bool from, bool to) 
		{
			if( person == "" ) return "";
			// With neither direction chosen the result is "", and the caller then still adds "()".
			if( from == false && to == false ) return "";
			string personQuery = "";
			
			string person1 = person;
			if( from ) 
			{
				personQuery +=  "from" + ":\"" + person1  + "\"";
			}
			// OR is only needed when both clauses are present, giving from:"x" OR to:"x".
			if( from ) 
			{
				if( to ) 
				{
					personQuery += " OR ";
				}
			}
			if( to ) 
			{
				personQuery += "to" + ":\"" + person1  + "\"";
			}
			return personQuery;
		}

		internal static ArrayList RemoveDoublePersons(string[] temppersons)
		{
			ArrayList tempPersons = new ArrayList();
			for(int i = 0; i < temppersons.Length; i++) 
			{
				string person = temppersons[i];
				bool found = false;
				for(int j = 0; j < tempPersons.Count; j++) 
				{
					string person2 = (string)tempPersons[j];
					// The comparison ignores case, and the first spelling seen is the one kept.
					if( person.ToLower() == person2.ToLower() ) 
					{
						found = true; break;
					}
				}
				// Blank names are skipped, but they are still compared above before being dropped.
				if( found == false && person.Trim() != "" ) 
				{
					tempPersons.Add(person);
				}
			}
			return tempPersons;
		}
	}
}
