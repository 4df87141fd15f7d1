/*
 * Builds SQL command text as strings from a DataClassBuilder DataTable, with table and column
 * names in square brackets and parameters named @ plus the field name. Every method is static and
 * returns an empty string when the table is null; delete, find and update also return empty when
 * the table has no primary key. Field lists come from a new MiveRenProcedureWriter given an empty
 * IgnoreAsParameterFieldCollection. Find builds on CreateSelectSQL, and update joins
 * CreateFieldValuePairs with CreateWhereClause. No state is kept between calls.
 */
using System;
using System.Text;

using DataClassBuilder.Net.Dll;

namespace JalroRo
{
    public class MiveRenAccessQueryCreator
    {
        #region Public Methods

        public static string CreateDeleteQueryText(DataTable dataTable)
        {
            string deleteSQL = "";

            if (dataTable != null && dataTable.HasPrimaryKey)
            {
                StringBuilder sb = new StringBuilder("Delete From [");
                sb.Append(dataTable.Name);
                sb.Append("] Where [");
                sb.Append(dataTable.PrimaryKey.FieldName);
                sb.Append("] = @");
                sb.Append(dataTable.PrimaryKey.FieldName);

                deleteSQL = sb.ToString();
            }

            return deleteSQL;
        }

        /// <summary>
        /// Adds nothing to CreateSelectSQL beyond fixing allFields to true.
        /// </summary>
        public static string CreateFetchAllQueryText(DataTable dataTable)
        {
            string fetchAllSQL = "";

            if (dataTable != null)
            {
                fetchAllSQL = CreateSelectSQL(dataTable, true);
            }

            return fetchAllSQL;
        }

        /// <summary>
        /// Produces the "Update [Name] " header followed by one pair per edit field, each built by
        /// the writer. If CreateEditFields returns null, only the header is returned.
        /// </summary>
        public static string CreateFieldValuePairs(DataTable dataTable)
        {
            string fieldValuePairs = "";
            bool first = true;
            bool last = false;

            if (dataTable != null)
            {
                MiveRenProcedureWriter procedureWriter = new MiveRenProcedureWriter();
                // Each call sets up its own writer with a new empty ignore collection instead of
                // sharing one.
                procedureWriter.IgnoreFields = new IgnoreAsParameterFieldCollection();

                StringBuilder fieldValueList = new StringBuilder("Update [");
                fieldValueList.Append(dataTable.Name);
                fieldValueList.Append("] ");

                DataFieldsCollection editFields = procedureWriter.CreateEditFields(dataTable.Fields, false, true);

                if (editFields != null)
                {
                    for (int i = 0; i < editFields.Count; i++)
                    {
                        DataField dataField = editFields[i];

                        // first is cleared after the first append, so only index 0 is passed as
                        // first, and last is true only at index Count - 1. With three fields the
                        // flags run (true, false), (false, false), (false, true); with one field
                        // both are true.
                        last = (i == (editFields.Count - 1));

                        string fieldValuePair = procedureWriter.CreateFieldEqualsValuePair(dataField.FieldName, first, last);

                        fieldValueList.Append(fieldValuePair);
                        first = false;
                    }
                }

                fieldValuePairs = fieldValueList.ToString();
            }

            return fieldValuePairs;
        }

        public static string CreateFindQueryText(DataTable dataTable)
        {
            string findSQL = "";

            if (dataTable != null && dataTable.HasPrimaryKey)
            {
                StringBuilder sb = new StringBuilder();

                string selectSQL = CreateSelectSQL(dataTable, true);
                sb.Append(selectSQL);
                sb.Append(" Where [");
                sb.Append(dataTable.PrimaryKey.FieldName);
                sb.Append("] = @");
                sb.Append(dataTable.PrimaryKey.FieldName);

                findSQL = sb.ToString();
            }

            return findSQL;
        }

        /// <summary>
        /// No primary key is required here. The result is "Insert Into [Name] ", then the writer's
        /// field list, a line break and the writer's values list.
        /// </summary>
        public static string CreateInsertQueryText(DataTable dataTable)
        {
            string insertSQL = "";

            if (dataTable != null)
            {
                MiveRenProcedureWriter procedureWriter = new MiveRenProcedureWriter();
                procedureWriter.IgnoreFields = new IgnoreAsParameterFieldCollection();

                StringBuilder sb = new StringBuilder("Insert Into [");
                sb.Append(dataTable.Name);
                sb.Append("] ");

                string fieldList = procedureWriter.CreateFieldList(dataTable, false, false);
                string fieldValueList = procedureWriter.CreateValuesList(dataTable.Fields);

                sb.Append(fieldList);
                sb.Append(Environment.NewLine);
                sb.Append(fieldValueList);

                insertSQL = sb.ToString();
            }

            return insertSQL;
        }

        /// <summary>
        /// The text before From comes wholly from the writer's field list; this method only appends
        /// " From [Name]".
        /// </summary>
        public static string CreateSelectSQL(DataTable dataTable, bool allFields)
        {
            string selectSQL = "";

            if (dataTable != null)
            {
                MiveRenProcedureWriter procWriter = new MiveRenProcedureWriter();
                procWriter.IgnoreFields = new IgnoreAsParameterFieldCollection();
                StringBuilder sb = new StringBuilder();

                string fieldList = procWriter.CreateFieldList(dataTable, allFields, true);

                sb.Append(fieldList);
                sb.Append(" From [");
                sb.Append(dataTable.Name);
                sb.Append("]");

                selectSQL = sb.ToString();
            }

            return selectSQL;
        }

        public static string CreateUpdateQueryText(DataTable dataTable)
        {
            string updateSQL = "";

            // Like delete and find, update needs a primary key for its Where clause and returns
            // empty without one.
            if (dataTable != null && dataTable.HasPrimaryKey)
            {
                MiveRenProcedureWriter procWriter = new MiveRenProcedureWriter();
                procWriter.IgnoreFields = new IgnoreAsParameterFieldCollection();

                //Build Update Query
                //Update [table name] Field = @Field
                //Where [table name].[keyfield]=@keyfield

                string fieldValuePairs = CreateFieldValuePairs(dataTable);

                string whereClause = CreateWhereClause(dataTable);

                // The Update header with its pairs goes on one line and the Where clause on the
                // next.
                StringBuilder sb = new StringBuilder();
                sb.Append(fieldValuePairs);
                sb.Append(Environment.NewLine);
                sb.Append(whereClause);

                updateSQL = sb.ToString();
            }

            return updateSQL;
        }

        /// <summary>
        /// Reads dataTable.Name and PrimaryKey without a null or HasPrimaryKey check, so callers
        /// must test both first, as CreateUpdateQueryText does.
        /// </summary>
        public static string CreateWhereClause(DataTable dataTable)
        {
            string whereClause = "";

            // Qualifies the key with the table name, giving for table Orders and key Id: "Where
            // [Orders].[Id] = @Id".
            StringBuilder sb = new StringBuilder("Where [");
            sb.Append(dataTable.Name);
            sb.Append("].[");
            sb.Append(dataTable.PrimaryKey.FieldName);
            sb.Append("] = @");
            sb.Append(dataTable.PrimaryKey.FieldName);

            whereClause = sb.ToString();

            return whereClause;
        }

        #endregion
    }
}
