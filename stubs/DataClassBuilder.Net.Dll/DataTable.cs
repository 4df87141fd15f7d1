// Stand-in for the outside model library DataClassBuilder.Net.Dll: only the members JalroRo uses.
namespace DataClassBuilder.Net.Dll
{
    /// <summary>
    /// A table: its name and its fields; the key is the field marked IsPrimaryKey.
    /// </summary>
    public class DataTable
    {
        private readonly string name;
        private readonly DataFieldsCollection fields = new DataFieldsCollection();

        public DataTable(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }

        public DataFieldsCollection Fields
        {
            get { return fields; }
        }

        /// <summary>
        /// The first field marked as the key, or null when none is.
        /// </summary>
        public DataField PrimaryKey
        {
            get
            {
                foreach (DataField field in fields)
                {
                    if (field.IsPrimaryKey)
                    {
                        return field;
                    }
                }
                return null;
            }
        }

        public bool HasPrimaryKey
        {
            get { return PrimaryKey != null; }
        }
    }
}
