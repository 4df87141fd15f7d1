using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Writers 
{		
	/// <summary>
	/// Writes a row of data from the SQLServer database table(s): Project
	/// </summary>
	public class ProjectWriter : ProjectWriterBase
	{
	}
}
