/*
 * A typed list of Project objects; Add appends, and the indexer reads them by zero-based position
 * in insertion order.
 */
using System;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class ProjectCollection : CollectionBase
    {
        public Project this[int Index]
        {
            get { return (Project)List[Index]; }
        }

        public ProjectCollection() : base() {}

        public void Add(Project item)
        {
            List.Add(item);
        }
    }
}
