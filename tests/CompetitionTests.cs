/*
 * Checks the competition leaderboard, which ranks the competitors in a static list shared by the
 * whole test run. The first test fills that list by hand, ranks it, and checks the ranks per
 * column. The second test drives a live Station through circuit training with two trainees. It
 * adds repetitions through AddRep, switching the selected trainee between them. It then checks the
 * leaderboard values, the files saved on disk, and that loading a saved set brings the board back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GALROTRA.Beast.Protocol.Events.Tiger;
using GALROTRA.Beast.Protocol.Messages.Tiger;
using peldadex;
using peldadex.Classes;
using Repository.Domain;
using Repository.Helpers;
using Xunit;

public class CompetitionTests
{
    /// <summary>
    /// Ranks are 1 for the best (highest) value. Tied values share a rank, and the next distinct
    /// value skips past them.
    /// </summary>
    [Fact]
    public void UpdateFromData_RanksEachColumnBestFirst_TiesShareRank()
    {
        // The competitor list is static and outlives each test, so it is emptied first to rank
        // only these three.
        CompetitionForm.competitors.Clear();
        CompetitionForm.competitors.Add(new SCompetitor { NAME = "A", MAX_AVGPower = 300, MAXPeakForce = 900 });
        CompetitionForm.competitors.Add(new SCompetitor { NAME = "B", MAX_AVGPower = 500, MAXPeakForce = 900 });
        CompetitionForm.competitors.Add(new SCompetitor { NAME = "C", MAX_AVGPower = 400, MAXPeakForce = 800 });
        using (var form = new CompetitionForm())
            form.UpdateFromData();

        // Average power 300, 500, 400 gives B rank 1, C rank 2 and A rank 3.
        Assert.Equal(new[] { 3, 1, 2 }, CompetitionForm.competitors.ConvertAll(c => c.MAX_AVGPower_Rank).ToArray());
        // Peak force 900, 900, 800: A and B tie at rank 1, so C gets 3, not 2.
        Assert.Equal(new[] { 1, 1, 3 }, CompetitionForm.competitors.ConvertAll(c => c.MAXPeakForce_Rank).ToArray());
    }

    /// <summary>
    /// Reaches Station's non-public instance handlers by name. A misspelt name leaves GetMethod
    /// null and fails on Invoke.
    /// </summary>
    internal static void Call(Station st, string method, params object[] args)
    {
        typeof(Station).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(st, args);
    }

    /// <summary>
    /// Only order, average power, peak force, average velocity and load vary between calls. The
    /// other positions take constants or values derived from average power, with an empty sample
    /// list.
    /// </summary>
    private static BufferRepetionsReadEventArgs Rep(int order, int avgPower, int peakForce, int avgVelocity = 100, int load = 0)
    {
        return new BufferRepetionsReadEventArgs(order, avgPower, avgVelocity, 2 * avgPower, 150, avgPower, 50, load, peakForce, new List<TigerExerciseDataDetailResponse>());
    }

    [Fact]
    public void CircuitTraining_TwoPersonsInTurn_RankedInLeaderboard_SetsFollowThePerson_CmptReopens()
    {
        Station st = ProgramFixture.Station;
        // A fresh sport name per run keeps its data folder and combo entry apart from earlier
        // runs.
        var sport = new Sport { S_SPORT_NAME = "C" + Guid.NewGuid().ToString("N") };
        SportRepo.Add(ref sport);
        foreach (string name in new[] { "Anna", "Bob" })
            TraineeRepo.Add(new Trainee { S_NAME = name, N_GROUP_ID = sport });
        var exercise = new Exercise { S_NAME = "X" + Guid.NewGuid().ToString("N") };
        ExerciseRepo.Add(exercise);
        CompetitionForm board = ProgramFixture.Form.competitionForm;

        ProgramFixture.Ui(() =>
        {
            st.UpdateComboSport();
            st.UpdateComboExercise();
            st.cmbSport.SelectedIndex = st.cmbSport.FindStringExact(sport.S_SPORT_NAME);
            st.cmbExcersise.SelectedIndex = st.cmbExcersise.FindStringExact(exercise.S_NAME);
            // Index 0 is Anna; the assertions on names below rely on this order.
            st.cmbTrainee.SelectedIndex = 0;
            // Turns circuit training on, which must also show the leaderboard.
            Call(st, "lCircTrain_Click", st, EventArgs.Empty);
            Assert.True(Station.isCircTrain && board.Visible);

            st.AddRep(Rep(0, 300, 700, 100, 70), true);
            st.cmbTrainee.SelectedIndex = 1;
            // Switching to Bob shows his own, still empty, set: the table follows the selected
            // person.
            Assert.Equal(0, st.XPtabulka.RowCount);
            st.AddRep(Rep(0, 500, 600), true);
            st.cmbTrainee.SelectedIndex = 0;
            // Back on Anna, her first repetition is in the table again.
            Assert.Equal(1, st.XPtabulka.RowCount);
            // Anna's second repetition has lower power (200) but higher velocity (150) at load 40.
            // Her best power should stay 300, at load 70.
            st.AddRep(Rep(1, 200, 650, 150, 40), true);
        });

        Assert.Equal(new[] { "Anna", "Bob" }, CompetitionForm.competitors.Select(c => c.NAME));
        Assert.Equal(new[] { 300.0, 500.0 }, CompetitionForm.competitors.Select(c => c.MAX_AVGPower));
        // Average power 300 against 500 ranks Bob first.
        Assert.Equal(new[] { 2, 1 }, CompetitionForm.competitors.Select(c => c.MAX_AVGPower_Rank));
        // Peak force 700 against 600 ranks Anna first, although she is second on power.
        Assert.Equal(new[] { 1, 2 }, CompetitionForm.competitors.Select(c => c.MAXPeakForce_Rank));
        // Anna's best average power and best average velocity were lifted at different loads.
        Assert.Equal(new[] { 70, 40 }, new[] { CompetitionForm.competitors[0].MAX_AVGPower_Load, CompetitionForm.competitors[0].MAX_AVGVelocity_Load });

        // Bob's set was saved on the switch back to Anna, with the leaderboard beside it.
        string dir = Path.Combine(Config.C_DATA_STORE_PATH, sport.S_SPORT_NAME);
        // Exactly one leaderboard file is written for the whole sport, wherever it sits under the
        // sport folder.
        Assert.Single(Directory.GetFiles(dir, "*.cmpt", SearchOption.AllDirectories));
        string bobFile = Assert.Single(Directory.GetFiles(Path.Combine(dir, exercise.S_NAME, "Bob"), "*.tpaf"));
        ProgramFixture.Ui(() =>
        {
            // A second click leaves circuit training, which must empty the competitor list.
            Call(st, "lCircTrain_Click", st, EventArgs.Empty);
            Assert.Empty(CompetitionForm.competitors);
            // Loading Bob's saved set must show the board again and restore both competitors from
            // the leaderboard file beside it.
            Call(st, "FillStation", new FilePELDADEX(bobFile), false);
            Assert.True(board.Visible);
            // Hiding the board and clearing the table leave the shared Station idle for the other
            // tests.
            board.Hide();
            st.DeleteReps(false);
        });
        Assert.Equal(new[] { "Anna", "Bob" }, CompetitionForm.competitors.Select(c => c.NAME));
        Assert.Equal(new[] { 2, 1 }, CompetitionForm.competitors.Select(c => c.MAX_AVGPower_Rank));
    }
}
