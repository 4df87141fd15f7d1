/*
 * Builds an in-memory Customer table with CustomerID as its key and two plain fields. It then
 * prints, each under its own heading, every query text and SQL fragment that
 * MiveRenAccessQueryCreator produces for that table.
 */
using System;

using DataClassBuilder.Net.Dll;
using JalroRo;

namespace QueryCreatorExample
{
    /// <summary>
    /// Prints the Access query texts MiveRenAccessQueryCreator makes for a table Customer.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            DataTable customer = new DataTable("Customer");
            // The true flag marks CustomerID as the key. DataTable.PrimaryKey returns the first
            // field marked this way.
            customer.Fields.Add(new DataField("CustomerID", true));
            customer.Fields.Add(new DataField("Name"));
            customer.Fields.Add(new DataField("City"));

            Print("Delete", MiveRenAccessQueryCreator.CreateDeleteQueryText(customer));
            Print("Fetch all", MiveRenAccessQueryCreator.CreateFetchAllQueryText(customer));
            Print("Find", MiveRenAccessQueryCreator.CreateFindQueryText(customer));
            Print("Insert", MiveRenAccessQueryCreator.CreateInsertQueryText(customer));
            Print("Update", MiveRenAccessQueryCreator.CreateUpdateQueryText(customer));
            // The second argument is false, which the heading describes as leaving the key out.
            Print("Select (key left out)", MiveRenAccessQueryCreator.CreateSelectSQL(customer, false));
            Print("Where clause", MiveRenAccessQueryCreator.CreateWhereClause(customer));
            Print("Field/value pairs", MiveRenAccessQueryCreator.CreateFieldValuePairs(customer));
        }

        /// <summary>
        /// Writes a heading line, then the text, then a blank line, so the outputs stay apart.
        /// </summary>
        private static void Print(string heading, string queryText)
        {
            Console.WriteLine("-- " + heading);
            Console.WriteLine(queryText);
            Console.WriteLine();
        }
    }
}
