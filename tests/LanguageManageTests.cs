/*
 * Checks that LanguageManage.getString gives an empty string for an unknown key, and that a
 * default passed once is kept for later lookups of that key.
 */
using Norrarix.Common;
using Xunit;

public class LanguageManageTests
{
    public LanguageManageTests()
    {
        TestEnvironment.Init();
    }

    [Fact]
    public void DefaultTextOfAKeyIsKeptForLaterLookups()
    {
        string key = "string_test_" + System.Guid.NewGuid().ToString("N");
        Assert.Equal("", LanguageManage.getString(key));
        Assert.Equal("测试", LanguageManage.getString(key, "测试"));
        Assert.Equal("测试", LanguageManage.getString(key));
    }
}
