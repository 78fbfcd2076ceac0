using System.IO;
using Xunit;

[Collection("Program state")]
public class StartTests
{
    [Fact]
    public unsafe void StartCreatesTheDatabaseAndLoadsBothLanguages()
    {
        string dir = TestSupport.UseFreshDatabase();
        I18n.loadAll();
        Assert.True(File.Exists(Path.Combine(dir, "elderix.sqlite3")));
        Assert.Contains("en-us", I18n.getAllLocales());
        Assert.Contains("es", I18n.getAllLocales());
    }
}
