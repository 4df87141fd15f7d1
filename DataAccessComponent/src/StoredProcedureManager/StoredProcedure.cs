/*
 * Holds the description of one stored-procedure call: its name, target table, SqlParameter array,
 * procedure type and database type. Subclasses set the name and table in their constructors, and
 * the writer classes assign Parameters afterwards. ToString returns ProcedureName, which is null
 * until a subclass or caller sets it.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;

using ObjectLibrary.Enumerations;

using Microsoft.ApplicationBlocks.Data;

namespace DataAccessComponent.StoredProcedureManager
{
  /// <summary>
  /// Summary description for StoredProcedure.
  /// </summary>
  public class StoredProcedure
  {
    private SqlParameter[] parameters;
    private string procedureName;
    private StoredProcedureTypeEnum storedProcedureType;
    private string tableName;
    private DatabaseTypeEnum databaseType;
    
    public StoredProcedure()
    {
      Init();
    }
    
    private void Init()
    {
    }

    public override string ToString()
    {
      return ProcedureName;
    }

    public DatabaseTypeEnum DatabaseType
    {
      get { return databaseType; }
      set { databaseType = value; }
    }

    /// <summary>
    /// Parameters stays null until it is assigned. Arrays from the writer helpers may also contain
    /// null elements when they were built from a null business object.
    /// </summary>
    public SqlParameter[] Parameters
    {
      get { return this.parameters; }
      set { this.parameters = value; }
    }

    public string ProcedureName
    {
      get { return this.procedureName; }
      set { this.procedureName = value; }
    }

    public StoredProcedureTypeEnum StoredProcedureType
    {
      get { return this.storedProcedureType; }
      set { this.storedProcedureType = value; }
    }
    
    public string TableName
    {
      get { return this.tableName; }
      set { this.tableName = value; }
    }
  }
}
