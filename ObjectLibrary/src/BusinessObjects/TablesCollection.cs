/*
 * A typed, read-only-indexed list of Tables built on CollectionBase's untyped List; Add only
 * appends.
 */
using System;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class TablesCollection : CollectionBase
    {
        public Tables this[int Index]
        {
            get { return (Tables)List[Index]; }
        }

        public TablesCollection() : base() {}

        public void Add(Tables item)
        {
            List.Add(item);
        }
    }
}
