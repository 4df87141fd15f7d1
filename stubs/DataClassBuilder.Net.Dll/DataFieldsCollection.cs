// Stand-in for the outside model library DataClassBuilder.Net.Dll: only the members JalroRo uses.
using System.Collections;

namespace DataClassBuilder.Net.Dll
{
    public class DataFieldsCollection : CollectionBase
    {
        public DataField this[int index]
        {
            get { return (DataField)List[index]; }
        }

        public void Add(DataField dataField)
        {
            List.Add(dataField);
        }
    }
}
