using System.Collections;

namespace JalroRo
{
    /// <summary>
    /// The fields a MiveRenProcedureWriter leaves out of its lists.
    /// </summary>
    public class IgnoreAsParameterFieldCollection : CollectionBase
    {
        public IgnoreAsParameterField this[int Index]
        {
            get { return (IgnoreAsParameterField)List[Index]; }
        }

        public IgnoreAsParameterFieldCollection() : base() {}

        public void Add(IgnoreAsParameterField ignoreField)
        {
            List.Add(ignoreField);
        }
    }
}
