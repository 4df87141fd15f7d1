namespace DataAccessComponent.StoredProcedureManager 
{
	/// <summary>
	/// An Enumeration indicating the type of a StoredProcedure
	/// </summary>
	public enum StoredProcedureTypeEnum
	{
		/// <summary>
		/// NotSet is listed first, so it is the default value (0).
		/// </summary>
		NotSet,
		Fetch,
		Insert,
		Update,
		Delete
	}
}
