using System.Collections.Generic;

namespace RADStudioApplicationLogicComponent.ClientValidation
{
    #region MatchedFieldCollection
    /// <summary>
    /// A collection of MatchedField objects.
    /// </summary>
    public class MatchedFieldCollection : System.Collections.CollectionBase
    {
        #region Public Methods

        /// <summary>
        /// Adds the specified MatchedField object to the collection.
        /// </summary>
        /// <param name="field">The MatchedField object to add to the collection.</param>
        public void Add(MatchedField field)
        {
            // CollectionBase rejects null with ArgumentNullException. There is no typed indexer,
            // so items come back as object.
            List.Add(field);
        }

        #endregion
    }
    #endregion
}
