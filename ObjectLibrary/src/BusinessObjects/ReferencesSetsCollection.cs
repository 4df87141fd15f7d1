/*
 * A typed list of ReferencesSets. Add goes through CollectionBase's untyped List, and the indexer
 * casts back, so there is no setter.
 */
using System;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class ReferencesSetsCollection : CollectionBase
    {
        public ReferencesSets this[int Index]
        {
            get { return (ReferencesSets)List[Index]; }
        }

        public ReferencesSetsCollection() : base() {}

        public void Add(ReferencesSets item)
        {
            List.Add(item);
        }
    }
}
