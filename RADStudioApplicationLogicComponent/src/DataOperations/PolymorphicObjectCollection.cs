using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace RADStudioApplicationLogicComponent.DataOperations
{
   #region PolymorphicObjectCollection
      /// <summary>
      /// The collection of PolymorphicObject objects.
      /// </summary>
  	public class PolymorphicObjectCollection : System.Collections.CollectionBase
  	{
 		#region Public Methods
 		
 		/// <summary>
 		/// Adds the specified PolymorphicObject object to the collection.
 		/// </summary>
 		/// <param name="obj">The PolymorphicObject.</param>
 		public void Add(PolymorphicObject obj)
 		{
    			// CollectionBase validation rejects null, so a null item throws
    			// ArgumentNullException here.
    			List.Add(obj);
  		}
 
		#endregion 
 
  		#region Public Properties			
		
		/// <summary>
		/// Fetches the PolymorphicObject object at the specified position.
		/// </summary>
		public PolymorphicObject this[int index]
		{
			get
			{
				// Throws ArgumentOutOfRangeException past Count, and InvalidCastException if an
				// item of another type was stored through the untyped IList.
				return (PolymorphicObject)(List[index]);
			}
			set
			{
				List[index] = value;
			}
		}

		#endregion
  	}
 	#endregion
}
