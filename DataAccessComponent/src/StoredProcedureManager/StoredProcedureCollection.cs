/*
 * Holds StoredProcedure objects; Add appends to the CollectionBase inner list, and this class
 * declares no typed indexer or removal.
 */
using System.Xml.Serialization;

namespace DataAccessComponent.StoredProcedureManager 
{
	/// <summary>
	/// Strongly-typed list of StoredProcedure objects
	/// </summary>
	public class StoredProcedureCollection : System.Collections.CollectionBase 
	{
		public StoredProcedureCollection()
		{}
		
		public void Add(StoredProcedure storedProcedure)
		{
			List.Add(storedProcedure);
		}
	}
}
