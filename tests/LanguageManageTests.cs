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
        Assert.Equal("", LanguageManage.getString("string_test_only_key"));
        Assert.Equal("测试", LanguageManage.getString("string_test_only_key", "测试"));
        Assert.Equal("测试", LanguageManage.getString("string_test_only_key"));
    }
}
