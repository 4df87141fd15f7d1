/*
 * A typed list of Fields objects; Add appends, and the indexer reads them back by position in
 * insertion order.
 */
using System;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class FieldsCollection : CollectionBase
    {
        public Fields this[int Index]
        {
            get { return (Fields)List[Index]; }
        }

        public FieldsCollection() : base() {}

        public void Add(Fields item)
        {
            List.Add(item);
        }
    }
}
