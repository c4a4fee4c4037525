using Xunit;
public class FixtureProbe
{
    [Fact]
    public void Starts()
    {
        Assert.NotNull(ProgramFixture.Station);
        Assert.True(ProgramFixture.Ui(() => ProgramFixture.Form.Visible));
    }
}
