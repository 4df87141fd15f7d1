// Stand-in for the outside model library DataClassBuilder.Net.Dll: only the members JalroRo uses.
namespace DataClassBuilder.Net.Dll
{
    /// <summary>
    /// One field of a table; IsPrimaryKey marks the table's key.
    /// </summary>
    public class DataField
    {
        private readonly string fieldName;
        private readonly bool isPrimaryKey;

        public DataField(string fieldName, bool isPrimaryKey = false)
        {
            this.fieldName = fieldName;
            this.isPrimaryKey = isPrimaryKey;
        }

        public string FieldName
        {
            get { return fieldName; }
        }

        public bool IsPrimaryKey
        {
            get { return isPrimaryKey; }
        }
    }
}
