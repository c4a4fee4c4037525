/*
 * Drives the admin centre and the station form through their private event handlers, the way a
 * user would, and checks that what they enter reaches the repositories and the other form. Click
 * and Field use reflection to fire a handler by name or read a field by name. PickPicture stands
 * in for clicking a picture in the pictures form. Each test makes its own uniquely named records.
 * Form work runs inside ProgramFixture.Ui, while repository reads and writes happen between those
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GALROTRA.Beast.Protocol.Events;
using peldadex;
using peldadex.Forms;
using Repository.Domain;
using Repository.Helpers;
using Xunit;

public class AdminCenterTests
{
    /// <summary>
    /// Finds a non-public instance method by name and invokes it with the usual handler arguments:
    /// the sender (the target itself unless one is given) and EventArgs.Empty. A misspelt handler
    /// name makes GetMethod return null, so the call throws NullReferenceException.
    /// </summary>
    private static void Click(object target, string handler, object sender = null)
    {
        target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { sender ?? target, EventArgs.Empty });
    }

    /// <summary>
    /// Reads a public or non-public instance field by name and casts it to T; a wrong T throws
    /// InvalidCastException. It is internal so that ChartTests can reach dialog fields too.
    /// </summary>
    internal static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    /// <summary>Clicks picture number index in the pictures form the Station has just shown.</summary>
    private static void PickPicture(int index)
    {
        PicturesForm pictures = ProgramFixture.Form.picturesForm;
        Assert.True(pictures.Visible);
        // The picture box is passed as the sender so that the handler can tell which picture was
        // chosen; an index of -1 or one past the list's end throws.
        Click(pictures, "pictureBox_Click", Field<List<PictureBox>>(pictures, "pictureBoxList")[index]);
    }

    [Fact]
    public void AddPersonsFromStation_ChooseByPicturesAndCombos_PersonalInfoSavedAndReadBack()
    {
        MainForm main = ProgramFixture.Form;
        // Names built from a Guid keep each run's records distinct, so FindStringExact and the
        // picture lookup find this run's rows and not rows left by earlier runs.
        var sport = new Sport { S_SPORT_NAME = "G" + Guid.NewGuid() };
        SportRepo.Add(ref sport);
        var exercise = new Exercise { S_NAME = "E" + Guid.NewGuid() };
        ExerciseRepo.Add(exercise);
        // A 2×2 PNG gives real image bytes, which the last assert compares byte for byte.
        var png = new MemoryStream();
        new Bitmap(2, 2).Save(png, ImageFormat.Png);
        Station st = ProgramFixture.Station;
        AdminCenterForm admin = main.adminCenterForm;

        ProgramFixture.Ui(() =>
        {
            Click(main, "lblAdminCenter_Click");
            Assert.True(admin.Visible);
            // The combos are refreshed after the admin centre opens so that the sport and exercise
            // just added are listed.
            st.UpdateComboSport();
            st.UpdateComboExercise();
            Click(st, "pictureGroup_Click");
            // The pictures are expected in the order SportRepo.GetAll returns, so the sport's
            // index in that list is the index of its picture; the next assert checks that the
            // right group was chosen.
            PickPicture(SportRepo.GetAll().ToList().FindIndex(s => s.N_SPORT_ID == sport.N_SPORT_ID));
            Assert.Equal(sport.S_SPORT_NAME, st.cmbSport.Text);
            foreach (string name in new[] { "Anna", "Bob" })
            {
                admin.tbLastName.Text = name;
                // The person gets the name typed in the admin centre's last-name box and joins the
                // group chosen on the station; the order Anna then Bob is checked just below.
                Click(st, "lblAddPerson_Click");
            }
            Assert.Equal(new[] { "Anna", "Bob" }, st.cmbTrainee.Items.Cast<TraineeCmb>().Select(t => t.S_NAME));
            st.cmbExcersise.SelectedIndex = st.cmbExcersise.FindStringExact(exercise.S_NAME);
            Assert.Equal(exercise.S_NAME, Field<Label>(st, "lblExercise").Text);
        });

        // Index 1 is Bob, the second person added. His picture is written straight to the
        // repository so that the save later on has to keep it.
        TraineeCmb bob = TraineeRepo.GetByGroupCmb(sport.N_SPORT_ID)[1];
        Trainee stored = TraineeRepo.GetByPK(bob.N_MAN_ID);
        stored.B_PICTURE = png.ToArray();
        TraineeRepo.Update(stored);

        ProgramFixture.Ui(() =>
        {
            // Loading other pictures frees the boxes shown before.
            PictureBox groupPicture = Field<List<PictureBox>>(main.picturesForm, "pictureBoxList")[0];
            Click(st, "picturePerson_Click");
            Assert.True(groupPicture.IsDisposed);
            // Picture 1 is Bob's, matching his place in the group.
            PickPicture(1);
            Assert.Equal("Bob", st.cmbTrainee.Text);
            Field<TextBox>(st, "txbWeight").Text = "80";
            st.cmbSex.SelectedItem = "F";
            // The save ends with a message box: close it as soon as it shows.
            using (var timer = new Timer { Interval = 50 })
            {
                // Click does not return until the message box closes. The WinForms timer's ticks
                // still run inside the message box's own loop, so the first modal form found is
                // closed and the handler can finish.
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f.Modal) { f.Close(); break; } };
                timer.Start();
                Click(st, "lblSavePersonalInfo_Click");
            }
            // Switching to Anna and back reloads both people's stored data: Anna was never saved
            // and shows "0", and Bob shows the weight and sex just saved.
            st.cmbTrainee.SelectedIndex = 0;
            Assert.Equal("0", Field<TextBox>(st, "txbWeight").Text);
            st.cmbTrainee.SelectedIndex = 1;
            Assert.Equal("80", Field<TextBox>(st, "txbWeight").Text);
            Assert.Equal("F", st.cmbSex.SelectedItem);
            admin.Hide();
        });
        // The personal-info save left the picture stored earlier untouched.
        Assert.Equal(png.ToArray(), TraineeRepo.GetByPK(bob.N_MAN_ID).B_PICTURE);
    }

    [Fact]
    public void RenamedAliasShowsInPortList_DeleteRefusedWhilePluggedIn()
    {
        MainForm main = ProgramFixture.Form;
        AdminCenterForm admin = main.adminCenterForm;
        // The previous value is kept so that the finally block can put it back for the other
        // tests.
        string unitFile = Environment.GetEnvironmentVariable("PA_UNIT_FILE");
        string name = "Rack " + Guid.NewGuid();
        try
        {
            Environment.SetEnvironmentVariable("PA_UNIT_FILE", "unit.txt");
            ProgramFixture.Ui(() =>
            {
                // The port scan stores an alias for the stand-in unit's port.
                Click(admin, "lAddComPort_Click");
                admin.SelectComPortsAliasByName(main.comPortInfoList[0].AliasName);
                admin.tbComPortsAlias.Text = name;
                Click(admin, "bSaveComPortsAlias_Click");
                // The port combo lists each port as its alias followed by " - ready".
                Assert.Contains(name + " - ready", Field<ComboBox>(main, "cmbComPort").Items.Cast<object>().Select(i => i.ToString()));

                // While the variable is set, the unit is still found, so the delete is refused and
                // the alias can still be looked up by its key.
                Click(admin, "bDeleteCOMPortAlias_Click");
                Assert.NotNull(ComPortsAliasRepo.GetByComPortKeyString("PA_UNIT_FILE"));
                Environment.SetEnvironmentVariable("PA_UNIT_FILE", null);
                // Once the variable is cleared and the ports are scanned again, the same delete
                // removes the alias.
                Click(admin, "lAddComPort_Click");
                admin.SelectComPortsAliasByName(name);
                Click(admin, "bDeleteCOMPortAlias_Click");
                Assert.Null(ComPortsAliasRepo.GetByComPortKeyString("PA_UNIT_FILE"));
            });
        }
        finally
        {
            Environment.SetEnvironmentVariable("PA_UNIT_FILE", unitFile);
            // The port combo is refilled so that later tests see the port list built from the
            // restored variable.
            ProgramFixture.Ui(() => main.FillPortCombo(true, true));
        }
    }

    [Fact]
    public void GroupsExercisesPicturesAndTags_EnteredInTheAdminCentre_ReachTheStation()
    {
        MainForm main = ProgramFixture.Form;
        Station st = ProgramFixture.Station;
        AdminCenterForm admin = main.adminCenterForm;
        string group = "G" + Guid.NewGuid(), exercise = "E" + Guid.NewGuid(), tag = Guid.NewGuid().ToString("N");
        var png = new MemoryStream();
        new Bitmap(2, 2).Save(png, ImageFormat.Png);

        ProgramFixture.Ui(() =>
        {
            TreeView tree = Field<TreeView>(admin, "tvGroups");
            // Looks only at the root nodes and their direct children; First throws if no node has
            // that text.
            Func<string, TreeNode> node = text => tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Prepend(n)).First(n => n.Text == text);
            Click(main, "lblAdminCenter_Click");
            Field<TextBox>(admin, "tbNewGroup").Text = group;
            Click(admin, "bAddGroup_Click");
            Field<TextBox>(admin, "tbNewExercise").Text = exercise;
            Click(admin, "bAddExercise_Click");
            // Unlike the first test, no combo update is called here: adding in the admin centre
            // alone must make the group and exercise selectable on the station.
            st.cmbSport.SelectedIndex = st.cmbSport.FindStringExact(group);
            st.cmbExcersise.SelectedIndex = st.cmbExcersise.FindStringExact(exercise);
            Assert.Equal(new[] { group, exercise }, new[] { st.cmbSport.Text, st.cmbExcersise.Text });
            foreach (string name in new[] { "Hana", "Ivo" })
            {
                admin.tbLastName.Text = name;
                Click(st, "lblAddPerson_Click");
            }

            // Ivo, just added, is selected: he gets a picture and a tag.
            admin.GetType().GetMethod("SetPicture", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(admin, new object[] { png.ToArray() });
            admin.tbIButtonID.Text = tag;
            Click(admin, "bAddIButton_Click");
            tree.SelectedNode = node("Hana");
            // Selecting Hana loads her own fields; the empty tag shows that Ivo's tag was not
            // carried over.
            Assert.Equal(new[] { "Hana", "" }, new[] { admin.tbLastName.Text, admin.tbIButtonID.Text });
            tree.SelectedNode = node("Ivo");
            Assert.Equal(tag, admin.tbIButtonID.Text);

            // The unit reads Ivo's tag while Hana is chosen.
            st.cmbTrainee.SelectedIndex = 0;
            // A tag event with a null sender must switch the station to the tag's owner and load
            // his picture, whoever was chosen before.
            st.GetType().GetMethod("protocol_OnIButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(st, new object[] { null, new IButtonEventArgs(tag) });
            Assert.Equal("Ivo", st.cmbTrainee.Text);
            Assert.NotNull(Field<PictureBox>(st, "pictureTrainee").Image);

            tree.SelectedNode = node(exercise);
            // Deleting the exercise and Hana must also update the station's combos.
            Click(admin, "bDeleteNode_Click");
            tree.SelectedNode = node("Hana");
            Click(admin, "bDeleteNode_Click");
            Assert.Equal(-1, st.cmbExcersise.FindStringExact(exercise));
            Assert.Equal(new[] { "Ivo" }, st.cmbTrainee.Items.Cast<TraineeCmb>().Select(t => t.S_NAME));

            // A group that still holds a person is refused by the database and stays.
            tree.SelectedNode = node(group);
            Click(admin, "bDeleteNode_Click");
            Assert.NotNull(node(group));
            admin.Hide();
        });
        // The repository confirms that the group survived the refused delete.
        Assert.NotNull(SportRepo.GetByNameSingle(group));
    }
}
