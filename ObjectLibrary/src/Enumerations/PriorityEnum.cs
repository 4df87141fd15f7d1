namespace ObjectLibrary.Enumerations
{
    /// <summary>
    /// A task's priority is stored as this number. The editors show 10000 and above as Urgent,
    /// 1001 to 9999 as Rush and the rest as Normal; a completed task is given 4, below them all.
    /// </summary>
    public enum PriorityEnum
    {
        Normal = 1000,
        Rush = 5000,
        Urgent = 10000,
        High = 50000
    }
}
