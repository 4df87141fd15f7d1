/*
 * A typed list of ProjectDefaults. Add appends to the untyped List inherited from CollectionBase,
 * and the read-only indexer casts each item back on read.
 */
using System;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class ProjectDefaultsCollection : CollectionBase
    {
        public ProjectDefaults this[int Index]
        {
            get { return (ProjectDefaults)List[Index]; }
        }

        public ProjectDefaultsCollection() : base() {}

        public void Add(ProjectDefaults item)
        {
            List.Add(item);
        }
    }
}
