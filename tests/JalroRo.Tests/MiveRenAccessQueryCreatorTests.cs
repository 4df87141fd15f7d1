/*
 * Checks the SQL text that MiveRenAccessQueryCreator builds from a DataTable's name and fields. It
 * covers delete, fetch-all, select, find, insert and update, on a table with one key field and two
 * plain ones. Names come out in square brackets, and parameters are written as @ plus the field
 * name. A table with no key field yields empty text for the key-based queries, and a null table
 * yields empty text from every builder.
 */
using System;
using DataClassBuilder.Net.Dll;
using Xunit;

namespace JalroRo.Tests
{
    public class MiveRenAccessQueryCreatorTests
    {
        /// <summary>
        /// The insert and update texts join their two clauses with Environment.NewLine, so the
        /// expectations use it too and hold on any platform.
        /// </summary>
        private static readonly string NL = Environment.NewLine;

        /// <summary>
        /// Builds a new table on each call. The true argument makes CustomerID the field that every
        /// Where clause and key-less list below treats as the key.
        /// </summary>
        private static DataTable Customer()
        {
            DataTable table = new DataTable("Customer");
            table.Fields.Add(new DataField("CustomerID", true));
            table.Fields.Add(new DataField("Name"));
            table.Fields.Add(new DataField("City"));
            return table;
        }

        [Fact]
        public void DeleteTargetsTheRowByItsKey()
        {
            Assert.Equal("Delete From [Customer] Where [CustomerID] = @CustomerID",
                MiveRenAccessQueryCreator.CreateDeleteQueryText(Customer()));
        }

        [Fact]
        public void FetchAllAndSelectListEveryFieldOrLeaveTheKeyOut()
        {
            Assert.Equal("Select [CustomerID], [Name], [City] From [Customer]",
                MiveRenAccessQueryCreator.CreateFetchAllQueryText(Customer()));
            // Passing false drops the key field from the select list; fetch-all above keeps it.
            Assert.Equal("Select [Name], [City] From [Customer]",
                MiveRenAccessQueryCreator.CreateSelectSQL(Customer(), false));
        }

        [Fact]
        public void FindSelectsEveryFieldWhereTheKeyMatches()
        {
            Assert.Equal("Select [CustomerID], [Name], [City] From [Customer] Where [CustomerID] = @CustomerID",
                MiveRenAccessQueryCreator.CreateFindQueryText(Customer()));
        }

        [Fact]
        public void InsertListsTheSameFieldsAsValuesWithoutTheKey()
        {
            Assert.Equal("Insert Into [Customer] ([Name], [City])" + NL + "Values (@Name, @City)",
                MiveRenAccessQueryCreator.CreateInsertQueryText(Customer()));
        }

        [Fact]
        public void UpdateSetsTheNonKeyFieldsWhereTheKeyMatches()
        {
            // Despite its name, CreateFieldValuePairs returns the whole Update ... Set head with
            // the key left out, and CreateUpdateQueryText appends the Where clause to it.
            Assert.Equal("Update [Customer] Set [Name] = @Name, [City] = @City",
                MiveRenAccessQueryCreator.CreateFieldValuePairs(Customer()));
            // Only this clause qualifies the key with the table name; the delete and find texts
            // use the bare [CustomerID].
            Assert.Equal("Where [Customer].[CustomerID] = @CustomerID",
                MiveRenAccessQueryCreator.CreateWhereClause(Customer()));
            Assert.Equal("Update [Customer] Set [Name] = @Name, [City] = @City" + NL + "Where [Customer].[CustomerID] = @CustomerID",
                MiveRenAccessQueryCreator.CreateUpdateQueryText(Customer()));
        }

        [Fact]
        public void TableWithoutKeyGivesNoDeleteFindOrUpdate()
        {
            DataTable table = new DataTable("Note");
            table.Fields.Add(new DataField("Text"));

            // With no key field there is nothing to match a row on, so each key-based builder
            // returns an empty string rather than a query without a Where clause.
            Assert.Equal("", MiveRenAccessQueryCreator.CreateDeleteQueryText(table));
            Assert.Equal("", MiveRenAccessQueryCreator.CreateFindQueryText(table));
            Assert.Equal("", MiveRenAccessQueryCreator.CreateUpdateQueryText(table));
        }

        [Fact]
        public void NullTableGivesEmptyText()
        {
            // A null table gives an empty string from every builder rather than throwing.
            Assert.Equal("", MiveRenAccessQueryCreator.CreateDeleteQueryText(null));
            Assert.Equal("", MiveRenAccessQueryCreator.CreateFetchAllQueryText(null));
            Assert.Equal("", MiveRenAccessQueryCreator.CreateFieldValuePairs(null));
            Assert.Equal("", MiveRenAccessQueryCreator.CreateFindQueryText(null));
            Assert.Equal("", MiveRenAccessQueryCreator.CreateInsertQueryText(null));
            Assert.Equal("", MiveRenAccessQueryCreator.CreateSelectSQL(null, true));
            Assert.Equal("", MiveRenAccessQueryCreator.CreateUpdateQueryText(null));
        }
    }
}
