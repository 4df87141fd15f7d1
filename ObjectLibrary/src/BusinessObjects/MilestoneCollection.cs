/*
 * A typed list of Milestone objects; Add appends, and the indexer reads them by zero-based
 * position in insertion order.
 */
using System;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class MilestoneCollection : CollectionBase
    {
        public Milestone this[int Index]
        {
            get { return (Milestone)List[Index]; }
        }

        public MilestoneCollection() : base() {}

        public void Add(Milestone item)
        {
            List.Add(item);
        }
    }
}
