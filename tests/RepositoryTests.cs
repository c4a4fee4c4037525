/*
 * Tests each repository in Repository.Helpers against a test database. Every test adds entities
 * through a repository, changes some, reads them back through lookups, and deletes them. The
 * constructor selects the test database and deletes every row of each mapped type. xUnit builds a
 * new instance for each test, so every test starts from empty tables whatever ran before it.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Repository.Domain;
using Repository.Helpers;
using Xunit;

public class RepositoryTests
{
    public RepositoryTests()
    {
        // The test database must be selected before the first session is opened.
        TestDb.Use();
        // Db builds its factory once per run, so the file may be shared: start every test empty.
        using (var session = Db.Session())
            foreach (var type in new[] { typeof(Trainee), typeof(Sport), typeof(Exercise), typeof(Ibutton), typeof(ComPortsAlias),
                typeof(Configuration), typeof(Group), typeof(ReportAvgPower), typeof(ReportBasic), typeof(ReportTraining) })
                session.CreateQuery("delete from " + type.FullName).ExecuteUpdate();
    }

    /// <summary>
    /// The sport is passed by ref so the repository can fill in its generated id, which later
    /// lookups use.
    /// </summary>
    private static Sport AddSport(string name)
    {
        var sport = new Sport { S_SPORT_NAME = name };
        SportRepo.Add(ref sport);
        return sport;
    }

    [Fact]
    public void Sports_AddUpdateDelete_ListSortedByName_ReadableByRawSql()
    {
        var b = AddSport("Rowing");
        var a = AddSport("Athletics");
        // Renaming Rowing to Boxing checks that Update changes the stored row: the listing below
        // must show the new name.
        b.S_SPORT_NAME = "Boxing";
        SportRepo.Update(ref b);
        // Athletics was added after Rowing but comes first, so GetAll sorts by name, not by
        // insertion.
        Assert.Equal(new[] { "Athletics", "Boxing" }, SportRepo.GetAll().Select(s => s.S_SPORT_NAME));
        Assert.Equal("Boxing", SportRepo.GetByPK(b.N_SPORT_ID).S_SPORT_NAME);
        Assert.Single(SportRepo.GetByName("Athletics"));
        // GetByName returns a list; GetByNameSingle returns one sport, or null when no name
        // matches.
        Assert.Null(SportRepo.GetByNameSingle("Chess"));

        // DirectoryPELDADEX reads the same table with its own SQL.
        using (var db = new SQLiteConnection(Db.ConnectionString))
        {
            db.Open();
            // The table name and column names are read straight through SQLite. Renaming them in
            // the mapping would break this read.
            using (var reader = new SQLiteCommand("SELECT * FROM sports WHERE N_SPORT_ID > 0", db).ExecuteReader())
            {
                Assert.True(reader.Read());
                Assert.Equal("Boxing", reader["S_SPORT_NAME"].ToString());
            }
        }

        // After Athletics is deleted, only the renamed sport's id remains.
        SportRepo.Delete(ref a);
        Assert.Equal(new[] { b.N_SPORT_ID }, SportRepo.GetAll().Select(s => s.N_SPORT_ID));
    }

    [Fact]
    public void Trainees_AddUpdateDelete_SportStaysReadableAfterSession()
    {
        var sport = AddSport("Judo");
        var trainee = new Trainee { S_NAME = "Novak", N_GROUP_ID = sport, D_BIRTH = new DateTime(1990, 5, 1) };
        // Add takes the trainee without ref, yet N_MAN_ID is read from the same object below, so
        // Add must set it in place.
        TraineeRepo.Add(trainee);
        trainee.N_WEIGHT = 81.5;
        TraineeRepo.Update(trainee);

        var stored = TraineeRepo.GetByPK(trainee.N_MAN_ID);
        Assert.Equal(81.5, stored.N_WEIGHT);
        // The birth date must read back unchanged, not shifted by a time-zone conversion.
        Assert.Equal(new DateTime(1990, 5, 1), stored.D_BIRTH);
        // The sport name comes through the trainee's N_GROUP_ID reference and must still be
        // readable after the repository call has returned.
        Assert.Equal("Judo", stored.Sport_Name);

        TraineeRepo.Delete(stored);
        Assert.Empty(TraineeRepo.GetAllTrainees());
    }

    [Fact]
    public void Trainees_Lookups_KeepToTheGroup()
    {
        // Two groups with an ibutton number shared across them show that lookups are scoped to a
        // group.
        var judo = AddSport("Judo");
        var rowing = AddSport("Rowing");
        TraineeRepo.Add(new Trainee { S_NAME = "Novak", IB_NUMBER = 7, N_GROUP_ID = judo });
        TraineeRepo.Add(new Trainee { S_NAME = "Kovac", IB_NUMBER = 8, N_GROUP_ID = judo });
        TraineeRepo.Add(new Trainee { S_NAME = "Horvat", IB_NUMBER = 7, N_GROUP_ID = rowing });

        // Kovac was added after Novak but is listed first, so the group list is sorted by name.
        Assert.Equal(new[] { "Kovac", "Novak" }, TraineeRepo.GetByGroup(judo.N_SPORT_ID).Select(t => t.S_NAME));
        Assert.Equal(new[] { "Kovac", "Novak" }, TraineeRepo.GetByGroupCmb(judo.N_SPORT_ID).Select(t => t.S_NUM_NAME));
        // Number 7 exists in both groups. Within rowing it finds Horvat; number 8 exists only in
        // judo, so the rowing lookup gives null.
        Assert.Equal("Horvat", TraineeRepo.GetByIB(7, rowing.N_SPORT_ID).S_NAME);
        Assert.Null(TraineeRepo.GetByIB(8, rowing.N_SPORT_ID));
        Assert.Equal("Novak", TraineeRepo.GetByNameSingle("Novak").S_NAME);
        Assert.Single(TraineeRepo.GetByName("Kovac"));
        // "ov" matches anywhere in the name: Novak and Kovac match, Horvat does not. The order is
        // not part of the contract, so the test sorts the names itself.
        Assert.Equal(new[] { "Kovac", "Novak" }, TraineeRepo.GetByNameLike("ov").Select(t => t.S_NAME).OrderBy(n => n));
        Assert.Empty(TraineeRepo.GetByNameLike("xyz"));
    }

    [Fact]
    public void Exercises_AddUpdateDelete_ListSortedByName()
    {
        var squat = new Exercise { S_NAME = "Squat" };
        ExerciseRepo.Add(squat);
        ExerciseRepo.Add(new Exercise { S_NAME = "Bench press" });
        squat.S_DESCRIPTION = "deep";
        // Update reports success as a bool.
        Assert.True(ExerciseRepo.Update(squat));

        Assert.Equal(new[] { "Bench press", "Squat" }, ExerciseRepo.GetAll().Select(e => e.S_NAME));
        Assert.Equal("deep", ExerciseRepo.GetByName("Squat").S_DESCRIPTION);
        Assert.Equal(squat.N_EXCERSISE_ID, ExerciseRepo.GetByPK(squat.N_EXCERSISE_ID).N_EXCERSISE_ID);
        // GetMaxNumber is the highest stored exercise id, checked against the ids GetAll returns.
        Assert.Equal(ExerciseRepo.GetAll().Max(e => e.N_EXCERSISE_ID), ExerciseRepo.GetMaxNumber());
        Assert.Null(ExerciseRepo.GetByName(""));

        ExerciseRepo.Delete(squat);
        Assert.Single(ExerciseRepo.GetAll());
    }

    [Fact]
    public void Ibuttons_AddAndLookUp()
    {
        // On an empty table GetMaxNumber gives 0 rather than failing.
        Assert.Equal(0, IbuttonRepo.GetMaxNumber());
        var red = new Ibutton { S_ALIAS = "red", S_ID = "01A2" };
        int id = IbuttonRepo.Add(ref red);
        var blue = new Ibutton { S_ALIAS = "blue", S_ID = "01B3" };
        IbuttonRepo.Add(ref blue);

        // GetBySId finds the button by its S_ID string and must return an object equal to the one
        // added.
        Assert.Equal(red, IbuttonRepo.GetBySId("01A2"));
        Assert.Equal(id, IbuttonRepo.GetByAlias("red").N_ID);
        // Blue is listed before red, so GetAll sorts by alias.
        Assert.Equal(new[] { "blue", "red" }, IbuttonRepo.GetAll().Select(i => i.S_ALIAS));
        // The later-added button holds the highest id.
        Assert.Equal(blue.N_ID, IbuttonRepo.GetMaxNumber());
        Assert.Null(IbuttonRepo.GetBySId("FFFF"));
    }

    [Fact]
    public void ComPortsAliases_AddUpdateDelete_KeyIsUnique()
    {
        // MainForm adds a new alias with id 0 and gets the generated id back.
        var alias = new ComPortsAlias { N_ID = 0, COM_PORT_KEY_STRING = "USB\\VID_0403", ALIAS_STRING = "Station 1" };
        // Add returns the new id, which must be positive.
        Assert.True(ComPortsAliasRepo.Add(ref alias) > 0);
        alias.ALIAS_STRING = "Left";
        Assert.True(ComPortsAliasRepo.Update(ref alias));
        Assert.Equal("Left", ComPortsAliasRepo.GetByComPortKeyString("USB\\VID_0403").ALIAS_STRING);

        var twin = new ComPortsAlias { COM_PORT_KEY_STRING = "USB\\VID_0403", ALIAS_STRING = "Right" };
        // A second alias with the same port key is refused: Add returns -1 and nothing is stored,
        // as the next line shows.
        Assert.Equal(-1, ComPortsAliasRepo.Add(ref twin));
        Assert.Single(ComPortsAliasRepo.GetAll());

        ComPortsAliasRepo.Delete(alias);
        // After Delete, the key lookup gives null.
        Assert.Null(ComPortsAliasRepo.GetByComPortKeyString("USB\\VID_0403"));
    }

    [Fact]
    public void Configuration_SaveAndReadValues()
    {
        var language = new Configuration { S_KEY = "LANGUAGE", N_NUMBER = 2 };
        // Add returns the new id; Save stores the second row without returning one.
        Assert.True(ConfigurationRepo.Add(ref language) > 0);
        var lastRun = new Configuration { S_KEY = "LAST_RUN", D_DATE = new DateTime(2020, 1, 2) };
        ConfigurationRepo.Save(lastRun);
        language.N_NUMBER = 3;
        // SaveOrUpdate on an already stored entry updates it in place instead of adding a second
        // LANGUAGE row.
        Assert.True(ConfigurationRepo.SaveOrUpdate(ref language));

        Assert.Equal(3, ConfigurationRepo.GetByKey("LANGUAGE").N_NUMBER);
        Assert.Equal(new DateTime(2020, 1, 2), ConfigurationRepo.GetByPK(lastRun.N_ID).D_DATE);
        // Both keys contain "A", so a "like" lookup on "A" matches LANGUAGE and LAST_RUN.
        Assert.Equal(2, ConfigurationRepo.GetByKeyLike("A").Count);
        Assert.Null(ConfigurationRepo.GetByKey("MISSING"));

        ConfigurationRepo.Delete(ref lastRun);
        Assert.Single(ConfigurationRepo.GetAll());
    }

    [Fact]
    public void Groups_AddUpdateDelete()
    {
        var group = new Group { S_DESC = "Juniors" };
        GroupRepo.Add(group);
        group.S_DESC_LONG = "Under 18";
        GroupRepo.Update(group);

        // GetByName returns a list; Single also proves the name is stored once.
        Assert.Equal("Under 18", GroupRepo.GetByName("Juniors").Single().S_DESC_LONG);
        Assert.Equal("Juniors", GroupRepo.GetByPK(group.N_ID).S_DESC);

        GroupRepo.Delete(group);
        Assert.Empty(GroupRepo.GetAll());
    }

    [Fact]
    public void ReportAvgPower_GetByParams_FiltersByDateGroupAndTrainee()
    {
        // Row 1 falls on the range's first day, row 2 inside the range, and row 3 in June, outside
        // it.
        ReportAvgPowerRepo.Add(new ReportAvgPower { N_ROWID = "1", N_TRAINEE_ID = 1, N_GROUP_ID = 10, S_SURNAME = "Novak", D_TRY = new DateTime(2020, 3, 1) });
        ReportAvgPowerRepo.Add(new ReportAvgPower { N_ROWID = "2", N_TRAINEE_ID = 2, N_GROUP_ID = 10, D_TRY = new DateTime(2020, 3, 5) });
        ReportAvgPowerRepo.Add(new ReportAvgPower { N_ROWID = "3", N_TRAINEE_ID = 1, N_GROUP_ID = 20, D_TRY = new DateTime(2020, 6, 1) });
        // Both ends are dates at midnight. Row 1 being found shows the start date is inclusive.
        DateTime from = new DateTime(2020, 3, 1), to = new DateTime(2020, 3, 31);

        // A null trainee means any trainee: group 10 in March gives rows 1 and 2.
        Assert.Equal(new[] { "1", "2" }, ReportAvgPowerRepo.GetByParams(from, to, 10, null).Select(r => r.N_ROWID).OrderBy(s => s));
        // A null group means any group: trainee 1 has rows 1 and 3, but row 3 is outside the
        // dates.
        Assert.Equal(new[] { "1" }, ReportAvgPowerRepo.GetByParams(from, to, null, 1).Select(r => r.N_ROWID));
        Assert.Equal(new[] { "2" }, ReportAvgPowerRepo.GetByParams(from, to, 10, 2).Select(r => r.N_ROWID));
        // Group 20's only row is in June, so the range removes it.
        Assert.Empty(ReportAvgPowerRepo.GetByParams(from, to, 20, null));
        // With both filters null, only the dates apply: rows 1 and 2.
        Assert.Equal(2, ReportAvgPowerRepo.GetByParams(from, to, null, null).Count);
        Assert.Single(ReportAvgPowerRepo.GetByName("Novak"));
    }

    [Fact]
    public void ReportBasic_GetByGroupId_NullMeansAll()
    {
        ReportBasicRepo.Add(new ReportBasic { N_TRAINEE_ID = 1, N_GROUP_ID = 10, S_SURNAME = "Novak", N_COUNT = 4 });
        var other = new ReportBasic { N_TRAINEE_ID = 2, N_GROUP_ID = 20, S_SURNAME = "Kovac" };
        ReportBasicRepo.Add(other);
        other.N_COUNT = 9;
        ReportBasicRepo.Update(other);

        Assert.Equal(4, ReportBasicRepo.GetByGroupId(10).Single().N_COUNT);
        // A null group id returns rows of every group, here both.
        Assert.Equal(2, ReportBasicRepo.GetByGroupId(null).Count);
        // The surname lookup sees the count changed by Update (9), not the value at Add.
        Assert.Equal(9, ReportBasicRepo.GetBySurname("Kovac").Single().N_COUNT);

        ReportBasicRepo.Delete(other);
        Assert.Single(ReportBasicRepo.GetAll());
    }

    [Fact]
    public void ReportTraining_AddUpdateDelete()
    {
        var row = new ReportTraining { N_AVG_POWER = 250.5 };
        ReportTrainingRepo.Add(row);
        row.N_PEAK_POWER = 400;
        ReportTrainingRepo.Update(row);
        // The peak power changed after Add is read back from the single stored row.
        Assert.Equal(400, ReportTrainingRepo.GetAll().Single().N_PEAK_POWER);

        ReportTrainingRepo.Delete(row);
        Assert.Empty(ReportTrainingRepo.GetAll());
    }

    [Fact]
    public void Update_UpdateAllAndOtherModes_KeepTheData()
    {
        AddSport("Judo");
        // Each mode string runs the database update routine. Neither may remove the stored sport.
        new Repository.Update("update-all");
        new Repository.Update("none");
        Assert.Single(SportRepo.GetAll());
    }

    [Fact]
    public void Entity_GenericHelpers_AddUpdateSaveOrUpdateDelete()
    {
        var sport = new Sport { S_SPORT_NAME = "Judo" };
        // Add returns the generated id, which is used after the delete to show the row is gone.
        int id = Entity.Add(ref sport);
        sport.S_SPORT_NAME = "Karate";
        Entity.Update(ref sport);
        var chess = new Sport { S_SPORT_NAME = "Chess" };
        // SaveOrUpdate stores an entity that has no row yet.
        Entity.SaveOrUpdate(ref chess);
        // Straight after Update the entity matches its stored state, so it is not dirty.
        Assert.False(Entity.IsDirtyEntity(sport));
        sport.S_SPORT_NAME = "Sumo";
        // An in-memory change alone makes the entity dirty, before any save.
        Assert.True(Entity.IsDirtyEntity(sport));
        // The name is set back so the listing below shows the stored name, whether or not the
        // pending change is written.
        sport.S_SPORT_NAME = "Karate";
        Assert.Equal(new[] { "Chess", "Karate" }, SportRepo.GetAll().Select(s => s.S_SPORT_NAME));

        Entity.Delete(ref sport);
        // After Delete, looking up the saved id gives null.
        Assert.Null(SportRepo.GetByPK(id));
    }
}
