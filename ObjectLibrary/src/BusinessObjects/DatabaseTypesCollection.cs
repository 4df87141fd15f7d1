/*
 * A typed list of DatabaseTypes: Add appends and the indexer casts back, so items come out by
 * position in insertion order.
 */
using System;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class DatabaseTypesCollection : CollectionBase
    {
        public DatabaseTypes this[int Index]
        {
            get { return (DatabaseTypes)List[Index]; }
        }

        public DatabaseTypesCollection() : base() {}

        public void Add(DatabaseTypes item)
        {
            List.Add(item);
        }
    }
}
