using peldadex;
using peldadex.Classes;
using Xunit;

public class CompetitionTests
{
    [Fact]
    public void UpdateFromData_RanksEachColumnBestFirst_TiesShareRank()
    {
        CompetitionForm.competitors.Clear();
        CompetitionForm.competitors.Add(new SCompetitor { NAME = "A", MAX_AVGPower = 300, MAXPeakForce = 900 });
        CompetitionForm.competitors.Add(new SCompetitor { NAME = "B", MAX_AVGPower = 500, MAXPeakForce = 900 });
        CompetitionForm.competitors.Add(new SCompetitor { NAME = "C", MAX_AVGPower = 400, MAXPeakForce = 800 });
        using (var form = new CompetitionForm())
            form.UpdateFromData();

        Assert.Equal(new[] { 3, 1, 2 }, CompetitionForm.competitors.ConvertAll(c => c.MAX_AVGPower_Rank).ToArray());
        Assert.Equal(new[] { 1, 1, 3 }, CompetitionForm.competitors.ConvertAll(c => c.MAXPeakForce_Rank).ToArray());
    }
}
