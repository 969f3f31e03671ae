using Xunit;

public class StartTests
{
    [Fact]
    public void BuildRuns()
    {
        Assert.Equal(0, PlayerMain.Main(new string[0]));
    }
}
