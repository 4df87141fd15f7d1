/*
 * Runs the Fields stored procedures through a DataHelper owned by this manager, but only after
 * checking that the connector exists and is marked connected. Reads load a DataSet and pass its
 * first table or first row to FieldsReader. Writes return the helper's row-count or identity
 * result as is. The stored DataManager is not used by any method here.
 */
using System.Data;

using ObjectLibrary.BusinessObjects;

using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.DataManager.Readers;

namespace DataAccessComponent.DataManager
{
    /// <summary>
    /// Runs the Fields stored procedures; without a connected connector it returns false, null or -1.
    /// </summary>
    public class FieldsManager
    {
        private DataManager dataManager = null;

        private DataHelper dataHelper = null;

        public FieldsManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
            // The internal setter lets code in this assembly replace this helper after
            // construction.
            this.DataHelper = new DataHelper();
        }

        public bool DeleteFields(DeleteFieldsStoredProcedure deleteFieldsProc, DataConnector databaseConnector)
        {
            bool returnValue = false;

            // Null and disconnected connectors are treated alike: no call is made and false comes
            // back.
            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnValue = this.DataHelper.DeleteRecord(deleteFieldsProc, databaseConnector);
            }

            return returnValue;
        }

        public FieldsCollection FetchAllFields(FetchAllFieldsStoredProcedure fetchAllFieldsProc, DataConnector databaseConnector)
        {
            FieldsCollection fieldsCollection = null;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                DataSet dataSet = this.DataHelper.LoadDataSet(fetchAllFieldsProc, databaseConnector);
                DataTable dataTable = this.DataHelper.ReturnFirstTable(dataSet);

                // A null DataSet or one without tables leaves the result null. The reader receives
                // only a real table, which may be empty.
                if (dataTable != null)
                {
                    fieldsCollection = FieldsReader.LoadCollection(dataTable);
                }
            }

            return fieldsCollection;
        }

        public Fields FindFields(FindFieldsStoredProcedure findFieldsProc, DataConnector databaseConnector)
        {
            Fields fields = null;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                DataSet dataSet = this.DataHelper.LoadDataSet(findFieldsProc, databaseConnector);
                // If the procedure returns several rows, only the first becomes a Fields object.
                DataRow dataRow = this.DataHelper.ReturnFirstRow(dataSet);

                // No row means no match, and the method returns null.
                if (dataRow != null)
                {
                    fields = FieldsReader.Load(dataRow);
                }
            }

            return fields;
        }

        public int InsertFields(InsertFieldsStoredProcedure insertFieldsProc, DataConnector databaseConnector)
        {
            // Stays -1 when the connector is missing or disconnected; DataHelper also returns -1
            // for an unset database type.
            int returnID = -1;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnID = this.DataHelper.InsertRecord(insertFieldsProc, databaseConnector);
            }

            return returnID;
        }

        public bool UpdateFields(UpdateFieldsStoredProcedure updateFieldsProc, DataConnector databaseConnector)
        {
            bool returnValue = false;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                // Gives true only when the update changed at least one row.
                returnValue = this.DataHelper.UpdateRecord(updateFieldsProc, databaseConnector);
            }

            return returnValue;
        }

        internal DataHelper DataHelper
        {
            get { return dataHelper; }
            set { dataHelper = value; }
        }

        internal DataManager DataManager
        {
            get { return dataManager; }
            set { dataManager = value; }
        }
    }
}
