/*
 * A typed list of RequiredField over CollectionBase's untyped List. The indexer's setter replaces
 * an existing position and cannot append, since setting past the end throws.
 */
namespace RADStudioApplicationLogicComponent.ClientValidation
{
    /// <summary>
    /// A collection of RequiredField objects.
    /// </summary>
    public class RequiredFieldCollection : System.Collections.CollectionBase
    {
        public void Add(RequiredField field)
        {
            List.Add(field);
        }

        public RequiredField this[int index]
        {
            get { return (RequiredField)(List[index]); }
            set { List[index] = value; }
        }
    }
}
