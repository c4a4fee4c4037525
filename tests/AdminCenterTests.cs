using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using GALROTRA.Ports.Serial;
using peldadex;
using peldadex.Forms;
using Repository.Domain;
using Repository.Helpers;
using Xunit;

public class AdminCenterTests
{
    public AdminCenterTests()
    {
        TestDb.Use();
    }

    private static void Click(AdminCenterForm form, string handler)
    {
        typeof(AdminCenterForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    [Fact]
    public void AddTrainee_AddsTypedPersonWithIButtonToGroup()
    {
        var sport = new Sport { S_SPORT_NAME = "G" + Guid.NewGuid() };
        SportRepo.Add(ref sport);
        string tag = "IB" + Guid.NewGuid();
        using (var form = new AdminCenterForm())
        {
            form.tbLastName.Text = "Anna";
            form.tbIButtonID.Text = tag;
            form.AddTrainee(sport);
        }

        TraineeCmb person = Assert.Single(TraineeRepo.GetByGroupCmb(sport.N_SPORT_ID));
        Assert.Equal("Anna", person.S_NAME);
        Assert.Equal(person.N_MAN_ID, TraineeRepo.GetByIB(IbuttonRepo.GetBySId(tag).N_ID, sport.N_SPORT_ID).N_MAN_ID);
    }

    [Fact]
    public void DeleteAlias_RefusedWhilePortIsPluggedIn()
    {
        var alias = new ComPortsAlias { COM_PORT_KEY_STRING = "USB\\" + Guid.NewGuid(), ALIAS_STRING = "A" + Guid.NewGuid() };
        ComPortsAliasRepo.Add(ref alias);
        MainForm old = MainForm.mainForm;
        MainForm.mainForm = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
        GC.SuppressFinalize(MainForm.mainForm);
        MainForm.mainForm.comPortInfoList = new List<COMPortInfo> { new COMPortInfo { DeviceID = alias.COM_PORT_KEY_STRING } };
        try
        {
            using (var form = new AdminCenterForm())
            {
                form.FillComPortsAliasFromDB(false);
                form.SelectComPortsAliasByName(alias.ALIAS_STRING);
                Click(form, "bDeleteCOMPortAlias_Click");
                Assert.NotNull(ComPortsAliasRepo.GetByPK(alias.N_ID));

                MainForm.mainForm.comPortInfoList.Clear();
                Click(form, "bDeleteCOMPortAlias_Click");
                Assert.Null(ComPortsAliasRepo.GetByPK(alias.N_ID));
            }
        }
        finally
        {
            MainForm.mainForm = old;
        }
    }

    [Fact]
    public void SavePersonalInfo_StoresEditedFieldsAndKeepsPicture()
    {
        var sport = new Sport { S_SPORT_NAME = "G" + Guid.NewGuid() };
        SportRepo.Add(ref sport);
        var stored = new Trainee { S_NAME = "Bob", N_GROUP_ID = sport, B_PICTURE = new byte[] { 1, 2, 3 } };
        TraineeRepo.Add(stored);

        // Only the personal-info controls that savePersonalInfo reads are given to the station.
        var station = (Station)FormatterServices.GetUninitializedObject(typeof(Station));
        GC.SuppressFinalize(station);
        var person = new ComboBox();
        person.Items.Add(TraineeRepo.GetByGroupCmb(sport.N_SPORT_ID)[0]);
        person.SelectedIndex = 0;
        var sex = new ComboBox();
        sex.Items.Add("M");
        sex.SelectedIndex = 0;
        var fields = new Dictionary<string, Control> {
            { "cmbTrainee", person }, { "cmbSex", sex }, { "txbWeight", new TextBox { Text = "80" } },
            { "txbHeight1", new TextBox() }, { "txbHeight2", new TextBox() }, { "txbDescription", new TextBox() },
            { "dtpBornDate", new DateTimePicker() }, { "rbMetric", new RadioButton() } };
        foreach (var f in fields)
            typeof(Station).GetField(f.Key, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(station, f.Value);

        // The save ends with a message box: close it as soon as it shows.
        using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
        {
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f.Modal) { f.Close(); break; } };
            timer.Start();
            typeof(Station).GetMethod("savePersonalInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(station, null);
        }

        Trainee saved = TraineeRepo.GetByPK(stored.N_MAN_ID);
        Assert.Equal(80, saved.N_WEIGHT);
        Assert.Equal(new byte[] { 1, 2, 3 }, saved.B_PICTURE);
    }
}
