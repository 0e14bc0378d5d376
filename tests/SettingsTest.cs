/*
 * Checks that reading PubVar turns the plaintext settings into a connection string and rewrites
 * the file with the password encoded and the is_jm flag set.
 */
using System;
using System.IO;
using WMS;
using Xunit;

public class SettingsTest
{
    private static readonly string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini/cb_habit.ini");

    /// <summary>
    /// 在读取PubVar之前写入明文配置
    /// </summary>
    public SettingsTest()
    {
        // xUnit builds a new instance for each test, so the file is reset before each one.
        File.WriteAllText(file, "[setting]\nip=127.0.0.1\ndatabase=WMS\nuserid=sa\npwd=123456\nis_jm=否\n");
    }

    [Fact]
    public void StartReadsSettingsAndEncodesPassword()
    {
        Assert.Equal("Data Source=127.0.0.1;Initial Catalog=WMS;Persist Security Info=True;User ID=sa;Password=123456;Min Pool Size=1;", PubVar.sqlstr);
        Assert.Equal(new[] { "[setting]", "ip=127.0.0.1", "database=WMS", "userid=sa", "pwd=MTIzNDU2", "is_jm=是" }, File.ReadAllLines(file));
        Assert.Equal("123456", EncryptionDecryption.getPwd());
    }
}
