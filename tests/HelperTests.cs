/*
 * xUnit checks of the password encoding helpers and of mapping DataTable rows onto model objects
 * by column name.
 */
using System;
using System.Data;
using System.Linq;
using WMS;
using Xunit;

public class HelperTests
{
    [Fact]
    public void EncodeAndDecodePassword()
    {
        Assert.Equal("YWJj", EncryptionDecryption.encode("abc"));
        Assert.Equal("abc", EncryptionDecryption.decode("YWJj"));
        Assert.Equal("仓库", EncryptionDecryption.decode(EncryptionDecryption.encode("仓库")));
        // Text outside the encoded alphabet is rejected with a FormatException rather than
        // returned.
        Assert.Throws<FormatException>(() => EncryptionDecryption.decode("仓库"));
    }

    [Fact]
    public void MapTableToList()
    {
        var table = new DataTable();
        table.Columns.Add("Key");
        table.Columns.Add("Value");
        table.Columns.Add("Extra");
        table.Rows.Add("1", "a", "x");
        table.Rows.Add("2", DBNull.Value, "y");
        var list = table.ToList<KeyValueModel>();
        Assert.Equal(new[] { "1", "2" }, list.Select(m => m.Key));
        // A DBNull in a string column maps to "", but a column the table lacks entirely (below)
        // leaves the property null.
        Assert.Equal(new[] { "a", "" }, list.Select(m => m.Value));
        Assert.Empty(table.Clone().ToList<KeyValueModel>());

        table.Columns.Remove("Value");
        table.Rows.RemoveAt(1);
        Assert.Null(table.ToList<KeyValueModel>()[0].Value);

        Assert.Equal("x", table.Rows[0].TryGet("Extra"));
        table.Rows[0]["Extra"] = DBNull.Value;
        // Unlike ToList, TryGet gives null both for DBNull and for a column the table lacks.
        Assert.Null(table.Rows[0].TryGet("Extra"));
        Assert.Null(table.Rows[0].TryGet("Value"));

        var counts = new DataTable();
        counts.Columns.Add("Count", typeof(int));
        counts.Rows.Add(DBNull.Value);
        counts.Rows.Add(3);
        // DBNull maps to null for a nullable int property.
        Assert.Equal(new int?[] { null, 3 }, counts.ToList<CountModel>().Select(m => m.Count));
    }

    public class CountModel
    {
        public int? Count { get; set; }
    }
}
