using System;
using System.Text;

using DataClassBuilder.Net.Dll;

namespace JalroRo
{
    /// <summary>
    /// Writes the pieces of query text (field lists, values list, field = value pairs) that
    /// MiveRenAccessQueryCreator joins into whole queries. Field names are bracketed, values are
    /// @Name parameters.
    /// </summary>
    public class MiveRenProcedureWriter
    {
        #region Fields (1) 

        private IgnoreAsParameterFieldCollection ignoreFields = new IgnoreAsParameterFieldCollection();

        #endregion Fields 

        #region Properties (1) 

        /// <summary>
        /// Fields left out of the insert lists and the edit fields, as each one's IgnoreType says.
        /// </summary>
        public IgnoreAsParameterFieldCollection IgnoreFields
        {
            get { return ignoreFields; }
            set { ignoreFields = value; }
        }

        #endregion Properties 

        #region Public Methods (4) 

        /// <summary>
        /// Returns, in table order, the fields a query may set, or null when fields is null. The key
        /// is left out unless includePrimaryKey; forUpdate picks which ignored fields are left out
        /// (IgnoreOnUpdate when true, IgnoreOnInsert when false; IgnoreOnBoth always).
        /// </summary>
        public DataFieldsCollection CreateEditFields(DataFieldsCollection fields, bool includePrimaryKey, bool forUpdate)
        {
            if (fields == null)
            {
                return null;
            }

            DataFieldsCollection editFields = new DataFieldsCollection();
            foreach (DataField field in fields)
            {
                if ((field.IsPrimaryKey && !includePrimaryKey) || IsIgnored(field.FieldName, forUpdate))
                {
                    continue;
                }
                editFields.Add(field);
            }
            return editFields;
        }

        /// <summary>
        /// Gives "[Name] = @Name", led by "Set " when first and followed by ", " unless last.
        /// </summary>
        public string CreateFieldEqualsValuePair(string fieldName, bool first, bool last)
        {
            StringBuilder sb = new StringBuilder();
            if (first)
            {
                sb.Append("Set ");
            }
            sb.Append("[").Append(fieldName).Append("] = @").Append(fieldName);
            if (!last)
            {
                sb.Append(", ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Gives "Select [A], [B]" when forSelect, else the insert form "([A], [B])". allFields takes
        /// every field; otherwise the insert fields, the same ones CreateValuesList walks.
        /// </summary>
        public string CreateFieldList(DataTable dataTable, bool allFields, bool forSelect)
        {
            DataFieldsCollection fields = allFields ? dataTable.Fields : CreateEditFields(dataTable.Fields, false, false);
            string list = JoinFields(fields, "[", "]");

            return forSelect ? "Select " + list : "(" + list + ")";
        }

        /// <summary>
        /// Gives "Values (@A, @B)" for the insert fields: the key and fields ignored on insert left out.
        /// </summary>
        public string CreateValuesList(DataFieldsCollection fields)
        {
            return "Values (" + JoinFields(CreateEditFields(fields, false, false), "@", "") + ")";
        }

        #endregion Public Methods 

        #region Private Methods (2) 

        private bool IsIgnored(string fieldName, bool forUpdate)
        {
            if (ignoreFields == null)
            {
                return false;
            }

            IgnoreTypeEnum ignoreOn = forUpdate ? IgnoreTypeEnum.IgnoreOnUpdate : IgnoreTypeEnum.IgnoreOnInsert;
            foreach (IgnoreAsParameterField ignoreField in ignoreFields)
            {
                if (string.Equals(ignoreField.FieldNameToIgnore, fieldName, StringComparison.OrdinalIgnoreCase)
                    && (ignoreField.IgnoreType == ignoreOn || ignoreField.IgnoreType == IgnoreTypeEnum.IgnoreOnBoth))
                {
                    return true;
                }
            }
            return false;
        }

        private static string JoinFields(DataFieldsCollection fields, string before, string after)
        {
            StringBuilder sb = new StringBuilder();
            if (fields != null)
            {
                for (int i = 0; i < fields.Count; i++)
                {
                    if (i > 0)
                    {
                        sb.Append(", ");
                    }
                    sb.Append(before).Append(fields[i].FieldName).Append(after);
                }
            }
            return sb.ToString();
        }

        #endregion Private Methods 
    }
}
