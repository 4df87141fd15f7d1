/*
 * Shows how MiveRenProcedureWriter's ignore list shapes the field list, values list and edit
 * fields it builds for a table. Each IgnoreAsParameterField names a field and says whether it is
 * dropped on insert, on update or on both.
 */
using DataClassBuilder.Net.Dll;
using Xunit;

namespace JalroRo.Tests
{
    public class MiveRenProcedureWriterTests
    {
        [Fact]
        public void IgnoredFieldsAreLeftOutAsTheirIgnoreTypeSays()
        {
            DataTable table = new DataTable("Customer");
            table.Fields.Add(new DataField("CustomerID", true));
            table.Fields.Add(new DataField("Name"));
            table.Fields.Add(new DataField("Created"));
            table.Fields.Add(new DataField("Changed"));
            table.Fields.Add(new DataField("Stamp"));

            MiveRenProcedureWriter writer = new MiveRenProcedureWriter();
            writer.IgnoreFields.Add(new IgnoreAsParameterField("Created", IgnoreTypeEnum.IgnoreOnUpdate));
            writer.IgnoreFields.Add(new IgnoreAsParameterField("Changed", IgnoreTypeEnum.IgnoreOnInsert));
            writer.IgnoreFields.Add(new IgnoreAsParameterField("Stamp", IgnoreTypeEnum.IgnoreOnBoth));

            // CreateFieldList drops the key, Changed (ignored on insert) and Stamp (ignored on
            // both). Created is ignored only on update, so it stays.
            Assert.Equal("([Name], [Created])", writer.CreateFieldList(table, false, false));
            // The values list is built from the whole field collection yet matches the field list
            // above: the key, Changed and Stamp are left out.
            Assert.Equal("Values (@Name, @Created)", writer.CreateValuesList(table.Fields));

            // With these arguments the key, Created (update) and Stamp (both) drop out, which
            // leaves Name and Changed in field order.
            DataFieldsCollection editFields = writer.CreateEditFields(table.Fields, false, true);
            Assert.Equal(2, editFields.Count);
            Assert.Equal("Name", editFields[0].FieldName);
            Assert.Equal("Changed", editFields[1].FieldName);
        }
    }
}
