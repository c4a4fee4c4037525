/*
 * Checks program start-up: loading the language table, a config file written and read back, and
 * the language dialog's OK button. The last test checks the positions of owned forms that the
 * fixture recorded at start. The config tests point Config.cfgFile at a temporary file with a new
 * name, so the real configuration is never written.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using peldadex;
using Xunit;

public class StartTests
{
    [Fact]
    public void LanguageFileAndConfigRoundTrip()
    {
        // The language file ships beside the program and is opened from the working folder.
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        Program.LoadLanguageFile();
        // Known line numbers return their texts.
        Assert.Equal("English", Program.GetLngString(LanguageForm.FIRST_LANGUAGE_LINE));
        Assert.Equal("REFRESH USB", Program.GetLngString(LanguageForm.REFRESH_USB_LINE));
        // A line past the last one defined gives the "???" marker instead of throwing.
        Assert.Equal("???", Program.GetLngString(LanguageForm.TARGET_VELOCITY_LINE + 1));

        Config.cfgFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
        Config.languageIndex = 0;
        Config.xPosPicturesForm = 120;
        Config.heightSizePicturesForm = 480;
        Config.xPosFormGraphs = 2000;
        Program.SaveConfig();
        // Setting the read-back fields to -1 proves the values below come from the file, not from
        // memory.
        Config.xPosPicturesForm = Config.heightSizePicturesForm = -1;

        // The screen rectangle is 1600 wide, so the saved x of 2000 lies off screen.
        Program.ReadConfig(false, new Rectangle(0, 0, 1600, 1000));
        File.Delete(Config.cfgFile);

        Assert.Equal(120, Config.xPosPicturesForm);
        Assert.Equal(480, Config.heightSizePicturesForm);
        // A position beyond the screen is put back to 0.
        Assert.Equal(0, Config.xPosFormGraphs);
    }

    [Fact]
    public void LanguageDialogOkSavesOnlyAChosenLanguage()
    {
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        Program.LoadLanguageFile();
        // The previous config path is kept and set back at the end, so later tests see it again.
        string cfgFile = Config.cfgFile;
        Config.cfgFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
        MethodInfo ok = typeof(LanguageForm).GetMethod("buttonOKLanguage_Click", BindingFlags.NonPublic | BindingFlags.Instance);
        LanguageForm form = new LanguageForm();

        // No language chosen: OK leaves the dialog open and writes nothing.
        form.InstaledLanguages(Program.lngTable[0], -1);
        ok.Invoke(form, new object[] { null, EventArgs.Empty });
        Assert.False(File.Exists(Config.cfgFile));

        form.InstaledLanguages(Program.lngTable[0], 0);
        ok.Invoke(form, new object[] { null, EventArgs.Empty });
        // Choosing language 0 and pressing OK writes the chosen index as the config file's first
        // line.
        Assert.Equal("0", File.ReadAllLines(Config.cfgFile)[0]);
        File.Delete(Config.cfgFile);
        Config.cfgFile = cfgFile;
    }

    [Fact]
    public void OwnedFormsAreRestoredEachFromItsOwnConfigSlot()
    {
        Assert.NotNull(ProgramFixture.Form);
        // The fixture recorded these bounds while the main form started, from the config it
        // prepared.
        Rectangle[] seen = ProgramFixture.OwnedFormsAtStart;
        Assert.Equal(new Rectangle(30, 40, 700, 500), seen[0]);
        Assert.Equal(new Rectangle(60, 50, 400, 300), seen[1]);
        // Empty slots (-1) leave the designer's client size.
        Assert.Equal(new[] { new Size(600, 700), new Size(1000, 250) }, ProgramFixture.Ui(() =>
            new[] { ProgramFixture.Form.graphsForm.ClientSize, ProgramFixture.Form.competitionForm.ClientSize }));
    }
}
