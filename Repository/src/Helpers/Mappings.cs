/*
 * Fluent NHibernate class maps that tie each entity to its table. Each map names the table and the
 * id, and maps one column per property, named after the property. Ids marked Native are produced
 * by the database on insert. Ids marked Assigned are never generated, so the caller must set them
 * before saving; the report maps use this. Picture columns get the largest length so whole images
 * fit. Unique marks the lookup keys that must not repeat.
 */
using FluentNHibernate.Mapping;
using Repository.Domain;

namespace Repository.Helpers
{
    /// <summary>
    /// Table and column names of the entities; the columns carry the property names.
    /// </summary>
    public class SportMap : ClassMap<Sport>
    {
        public SportMap()
        {
            Table("SPORTS");
            // Native lets NHibernate use the database's own identity mechanism, so the id is
            // filled in on insert and not by code.
            Id(x => x.N_SPORT_ID).GeneratedBy.Native();
            Map(x => x.S_SPORT_NAME);
            // Without this raised length the binary column would take NHibernate's default size,
            // which can be too small for picture bytes.
            Map(x => x.B_PICTURE).Length(int.MaxValue);
        }
    }

    public class TraineeMap : ClassMap<Trainee>
    {
        public TraineeMap()
        {
            Table("MANS");
            Id(x => x.N_MAN_ID).GeneratedBy.Native();
            Map(x => x.S_NAME);
            Map(x => x.S_DESCRIPTION);
            Map(x => x.S_SEX);
            Map(x => x.N_WEIGHT);
            Map(x => x.N_HEIGHT1);
            Map(x => x.N_HEIGHT2);
            Map(x => x.B_ISMETRIC);
            Map(x => x.D_BIRTH);
            Map(x => x.IB_NUMBER);
            // A many-to-one reference to another mapped entity, stored in column N_GROUP_ID.
            // Not.LazyLoad fetches the group together with the trainee instead of through a proxy.
            References(x => x.N_GROUP_ID).Column("N_GROUP_ID").Not.LazyLoad();
            Map(x => x.B_PICTURE).Length(int.MaxValue);
        }
    }

    public class ExerciseMap : ClassMap<Exercise>
    {
        public ExerciseMap()
        {
            Table("EXCERSISE");
            Id(x => x.N_EXCERSISE_ID).GeneratedBy.Native();
            // The name is mapped as unique, so two exercises cannot share a name.
            Map(x => x.S_NAME).Unique();
            Map(x => x.S_DESCRIPTION);
            Map(x => x.B_PICTURE).Length(int.MaxValue);
        }
    }

    public class IbuttonMap : ClassMap<Ibutton>
    {
        public IbuttonMap()
        {
            Table("IBUTTONS");
            Id(x => x.N_ID).GeneratedBy.Native();
            Map(x => x.S_ALIAS);
            // One row per tag id. Lookups by S_ID return at most one record.
            Map(x => x.S_ID).Unique();
        }
    }

    public class ComPortsAliasMap : ClassMap<ComPortsAlias>
    {
        public ComPortsAliasMap()
        {
            Table("COM_PORTS_ALIAS");
            Id(x => x.N_ID).GeneratedBy.Native();
            // Each port key has at most one alias row.
            Map(x => x.COM_PORT_KEY_STRING).Unique();
            Map(x => x.ALIAS_STRING);
        }
    }

    public class ConfigurationMap : ClassMap<Configuration>
    {
        public ConfigurationMap()
        {
            Table("CONFIGURATION");
            Id(x => x.N_ID).GeneratedBy.Native();
            // S_KEY is unique, so each setting is one row. Its value sits in whichever typed
            // column fits: bool, number, string, date or double.
            Map(x => x.S_KEY).Unique();
            Map(x => x.B_BOOL);
            Map(x => x.N_NUMBER);
            Map(x => x.S_STRING);
            Map(x => x.D_DATE);
            Map(x => x.N_DOUBLE);
        }
    }

    public class GroupMap : ClassMap<Group>
    {
        public GroupMap()
        {
            Table("GROUPS");
            Id(x => x.N_ID).GeneratedBy.Native();
            Map(x => x.S_DESC);
            Map(x => x.S_DESC_LONG);
        }
    }

    public class ReportAvgPowerMap : ClassMap<ReportAvgPower>
    {
        public ReportAvgPowerMap()
        {
            Table("REPORT_AVG_POWER");
            // With Assigned, NHibernate does not generate N_ROWID, so each object must carry its
            // row id before it is saved.
            Id(x => x.N_ROWID).GeneratedBy.Assigned();
            Map(x => x.N_TRAINEE_ID);
            Map(x => x.N_GROUP_ID);
            Map(x => x.S_SURNAME);
            Map(x => x.N_EXERCISE_ID);
            Map(x => x.S_NAME);
            Map(x => x.S_EXERCISE);
            Map(x => x.N_YEAR);
            Map(x => x.N_MONTH);
            Map(x => x.N_SERIES_COUNT);
            Map(x => x.N_AVERAGE_POWER);
            Map(x => x.N_MAX_AVERAGE_POWER);
            Map(x => x.N_MAX_AVG_DIF);
            Map(x => x.N_MAX_AVG_DIF_PERCENT);
            Map(x => x.D_TRY);
        }
    }

    public class ReportBasicMap : ClassMap<ReportBasic>
    {
        public ReportBasicMap()
        {
            Table("REPORT_BASIC");
            // The trainee id is the assigned key, so this map holds at most one row per trainee.
            Id(x => x.N_TRAINEE_ID).GeneratedBy.Assigned();
            Map(x => x.S_FULLNAME);
            Map(x => x.S_SURNAME);
            Map(x => x.S_NAME);
            Map(x => x.S_GROUP);
            Map(x => x.N_GROUP_ID);
            Map(x => x.N_COUNT);
        }
    }

    public class ReportTrainingMap : ClassMap<ReportTraining>
    {
        public ReportTrainingMap()
        {
            Table("REPORT_TRAINING");
            Id(x => x.N_REP_ID).GeneratedBy.Native();
            Map(x => x.N_AVG_POWER);
            Map(x => x.N_AVG_VELOCITY);
            Map(x => x.N_AVG_PERCENT);
            Map(x => x.N_PEAK_POWER);
            Map(x => x.N_PEAK_VELOCITY);
            Map(x => x.N_PEAK_PERCENT);
            Map(x => x.N_PART_POWER);
            Map(x => x.N_PART_VELOCITY);
            Map(x => x.N_PART_PERCENT);
        }
    }
}
