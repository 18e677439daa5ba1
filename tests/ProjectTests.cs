/*
 * Drives the project jobs through the real main form and the program's shared managers.
 * FormDriver's Find, Field, Click and Drive helpers reach the form's controls and answer the
 * dialogs it opens. ProjectManage creates, opens and closes projects and keeps the recent list,
 * while ProjectCoordSystem, ConfigControlLevel and ConfigSystem hold the settings that are saved.
 * Each test checks what reaches disk: project folders and files, the SQLite tables of the data
 * file, the GB2312 recent list, and values read back after reopening a .GSW. Tests share the
 * global recent list and program config, so assertions filter by this instance's folder, and each
 * Dispose restores what its test changed.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using geo.basic.widget;
using Norrarix.Common;
using Norrarix.CoordSystem;
using VelvaLin;
using Xunit;
using static FormDriver;

/// <summary>
/// The project jobs: new project wizard, recent-project list, opening a .GSW, control-network
/// grade. Each test makes its projects in a folder of its own, given with '/' as this host's
/// dialogs give paths.
/// </summary>
public class ProjectTests : IDisposable
{
    /// <summary>
    /// The "N" format GUID has no dashes and makes each instance's folder unique. Entries depends
    /// on this folder name showing up in recent-list lines.
    /// </summary>
    readonly string mRoot = Path.Combine(Path.GetTempPath(), "velvalin-project-" + Guid.NewGuid().ToString("N"));

    public ProjectTests()
    {
        // Init runs before any ProjectManage call, because it adds the trailing '/' to the base
        // directory that the program appends resource names to, and it creates the res and log
        // folders.
        TestEnvironment.Init();
        Directory.CreateDirectory(mRoot);
    }

    public void Dispose()
    {
        // The project is closed before its folder is deleted, so the shared ProjectManage instance
        // doesn't carry a project whose files are gone into the next test.
        ProjectManage.GetInstance().closeProject();
        Directory.Delete(mRoot, true);
    }

    static string[] RecentList()
    {
        // The list is read directly from forProject.dat in the program config folder. GB2312 lets
        // Chinese project names compare as written, and the '\\' joins the path the way the
        // program's own code does.
        return File.ReadAllLines(ProjectManage.GetInstance().getProgramConfigPath() + "\\forProject.dat", Encoding.GetEncoding("GB2312"));
    }

    /// <summary>Lines of the recent list for this test's project of that name.</summary>
    int Entries(string name)
    {
        // A line counts only when it starts with the name plus its comma and also contains this
        // run's folder name. A "Wizard," line left by a run in another temp root is ignored, while
        // a project listed twice from this root gives 2.
        return RecentList().Count(l => l.StartsWith(name + ",") && l.Contains(Path.GetFileName(mRoot)));
    }

    void CreateProject(string name)
    {
        // The project is made in mRoot/<name> with a local coordinate system and empty values for
        // the three string arguments. A successful create also leaves it as the open project,
        // which several tests rely on.
        Assert.True(ProjectManage.GetInstance().createProject(mRoot, name, CoordSystemType.SYSTEM_TYPE_LOCAL, "", "", "", "2024-01-01 08:00:00"));
    }

    static FromVelvaLinMain StartMain()
    {
        FromVelvaLinMain main = new FromVelvaLinMain();
        // The form is shown so that its pages exist as live controls for Find and the menu
        // callbacks. Every test closes it at the end.
        main.Show();
        return main;
    }

    /// <summary>PROJECT ▸ new, answered by fill, which is left on the first step of the wizard.</summary>
    static void RunWizard(FromVelvaLinMain main, Action<FormPanelProjectNew> fill)
    {
        FormPanelProjectMain projectPage = Find<FormPanelProjectMain>(main);
        // Drive runs the menu callback that opens the wizard dialog and passes that dialog to the
        // second action, where the wizard panel is found and handed to fill.
        Drive(() => projectPage.OnCilckCallBack(projectPage, eMainMenuType.MENU_TYPE_PROJECT_NEW),
            dlg => fill(Find<FormPanelProjectNew>(dlg)));
    }

    [Fact]
    public void NewProjectWizardCreatesTheProjectWithTheValuesOfItsThreeSteps()
    {
        FromVelvaLinMain main = StartMain();
        RunWizard(main, wizard =>
        {
            // ButtonOK is the wizard's single forward button. The first two clicks each move one
            // step, and the third finishes and creates the project.
            GeoButton next = Field<GeoButton>(wizard, "ButtonOK");
            FormPanelProjectInfoBasic basic = Find<FormPanelProjectInfoBasic>(wizard);
            Field<GeoEditFilePath>(basic, "filePathProjectPath").setValue(mRoot);
            Field<GeoEditText>(basic, "editTextProjectName").setValue("Wizard");
            Field<GeoEditText>(basic, "editTextOperator").setValue("张三");
            Click(next);

            FormPanelProjectInfoCoordSystem coord = Find<FormPanelProjectInfoCoordSystem>(wizard);
            Field<GeoEditText>(coord, "geoEditTextSystemName").setValue("CGCS2000 GK 117");
            // The projection-parameters menu entry has to be chosen first, because the central
            // meridian field is looked up on the FormPanelCoordSystemProjectParam page it brings
            // up.
            coord.OnCilckCallBack(coord, eMainMenuType.MENU_TYPE_COORD_SYSTEM_Project);
            Field<GeoAngleEditText>(Find<FormPanelCoordSystemProjectParam>(coord), "editText_CentralMeridian").setAngleValue(117);
            Click(next);

            FormPanelProjectInfoControlLevel level = Find<FormPanelProjectInfoControlLevel>(wizard);
            Field<GeoEditText>(level, "editTextControlLevelName").setValue("E级");
            Field<GeoEditText>(level, "editTextFixedError").setValue(7.0);
            Click(next);
        });

        // Paths are joined with '/', as the host's dialogs give them. The wizard puts the project
        // in a folder named after the project, with the data file under Data.
        string dir = mRoot + "/Wizard/";
        Assert.True(File.Exists(dir + "Wizard.GSW") && File.Exists(dir + "Wizard.SP"));
        Assert.True(Directory.Exists(dir + "Config") && Directory.Exists(dir + "Log"));
        using (SQLiteConnection db = new SQLiteConnection("Data Source=" + dir + "Data/Wizard.PD"))
        {
            db.Open();
            // All eight table names must exist in the data file. SQLite's COUNT comes back as a
            // long, hence the cast and the 8L.
            SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name IN ('Antenna','GPSBackup','GPSCoordinate','Point','Stakeout','Version','Covariance','StationCorrect')", db);
            Assert.Equal(8L, (long)cmd.ExecuteScalar());
        }
        // A newly created project goes to the top of the recent list.
        Assert.StartsWith("Wizard,", RecentList()[0]);
        // Finishing the wizard switches the main form to the solution page.
        Assert.True(Find<FormPanelSolutionMain>(main).Visible);

        // Opened again, the project holds what its files hold, and stays one entry of the list.
        Assert.True(ProjectManage.GetInstance().openProject(dir + "Wizard.GSW"));
        Assert.Equal("张三", ProjectManage.GetInstance().getOperator());
        Assert.Equal("CGCS2000 GK 117", ProjectCoordSystem.getInstance().strName);
        // The meridian is compared to 9 decimal places, so any rounding of the angle on its way
        // through the file fails.
        Assert.Equal(117, ProjectCoordSystem.getInstance().ProjectPar.dCentralMeridian, 9);
        Assert.Equal("E级", ConfigControlLevel.getInstance().getControlLevelParameter().strName);
        Assert.Equal(7, ConfigControlLevel.getInstance().getControlLevelParameter().dFixedError);
        // Reopening the project must not add a second line for it to the recent list.
        Assert.Equal(1, Entries("Wizard"));
        main.Close();
    }

    /// <summary>A page's rows stand at their own heights and take clicks once its dialog is up.</summary>
    static void AssertRowsApartAndEnabled(Form page)
    {
        Assert.True(page.Enabled);
        // Only visible children of panelControl are counted. Distinct Top values show that each
        // row was laid out at its own height; rows left stacked at the same position would repeat
        // a value.
        int[] tops = Field<Control>(page, "panelControl").Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Top).ToArray();
        // Requiring more than three rows keeps a nearly empty page from passing the
        // distinct-height check by chance.
        Assert.True(tops.Length > 3);
        Assert.Equal(tops.Length, tops.Distinct().Count());
    }

    [Fact]
    public void DialogPagesShownBeforeTheirDialogOpensLayOutTheirRowsAndAreEnabled()
    {
        FromVelvaLinMain main = StartMain();
        // Wizard step 1 stacks its rows through GeoCustomPanel; the options page by a loop of its own.
        RunWizard(main, wizard => { AssertRowsApartAndEnabled(Find<FormPanelProjectInfoBasic>(wizard)); wizard.ParentForm.Close(); });
        // The options dialog opens from the main menu and gets the same check before it is closed.
        Drive(() => main.OnCilckCallBack(main, eMainMenuType.MENU_TYPE_SOFTWARE_SETTING), dlg => { AssertRowsApartAndEnabled(Find<FormPanelOptionsGeneralSetting>(dlg)); dlg.Close(); });
        main.Close();
    }

    [Fact]
    public void NewProjectTakesTheOpenProjectsCoordinateSystemWhenThatSourceIsChosen()
    {
        CreateProject("First");
        // This gives the open project First a distinctive name and central meridian that the
        // wizard must copy.
        ProjectCoordSystem.getInstance().strName = "Local 114";
        CoordinateSystem_ProjectParameter proj = ProjectCoordSystem.getInstance().ProjectPar;
        proj.dCentralMeridian = 114;
        // The parameters are changed on a local and assigned back through the property. Save then
        // writes the system to First's files.
        ProjectCoordSystem.getInstance().ProjectPar = proj;
        Assert.True(ProjectCoordSystem.getInstance().Save());

        FromVelvaLinMain main = StartMain();
        RunWizard(main, wizard =>
        {
            FormPanelProjectInfoBasic basic = Find<FormPanelProjectInfoBasic>(wizard);
            Field<GeoEditFilePath>(basic, "filePathProjectPath").setValue(mRoot);
            Field<GeoEditText>(basic, "editTextProjectName").setValue("Second");
            // Clearing the coordinate-system list to -1 is the choice this test expects to mean
            // "take the open project's system". The assertions then require Second to carry
            // First's name and meridian.
            Field<GeoDropDownList>(basic, "dropDownListCoordSystem").SelectedIndex = -1;
            // Three clicks of ButtonOK take every other step with its default values and finish
            // the wizard.
            for (int step = 0; step < 3; step++) Click(Field<GeoButton>(wizard, "ButtonOK"));
        });

        Assert.True(ProjectManage.GetInstance().openProject(mRoot + "/Second/Second.GSW"));
        Assert.Equal("Local 114", ProjectCoordSystem.getInstance().strName);
        Assert.Equal(114, ProjectCoordSystem.getInstance().ProjectPar.dCentralMeridian, 9);
        main.Close();
    }

    [Fact]
    public void NewWgs84ProjectKeepsEveryDigitOfTheFlatteningShownOnTheEllipsoidPage()
    {
        FromVelvaLinMain main = StartMain();
        RunWizard(main, wizard =>
        {
            FormPanelProjectInfoBasic basic = Find<FormPanelProjectInfoBasic>(wizard);
            Field<GeoEditFilePath>(basic, "filePathProjectPath").setValue(mRoot);
            Field<GeoEditText>(basic, "editTextProjectName").setValue("Wgs");
            // Step two opens on the ellipsoid page, which the wizard reads back on its way on.
            for (int step = 0; step < 3; step++) Click(Field<GeoButton>(wizard, "ButtonOK"));
        });
        main.Close();

        // The .SP file is read on its own, apart from the ProjectCoordSystem singleton, so the
        // check sees what was actually written.
        CCoordinateSystem file = new CCoordinateSystem();
        file.SetFileName(mRoot + "/Wgs/Wgs.SP");
        Assert.True(file.Read());
        // Exact equality with no precision argument means any digit lost in the page's text makes
        // the test fail.
        Assert.Equal(298.257223563, file.GetCoordinateSystemPar().EllipsoidPar.df);
    }

    [Fact]
    public void CreatingAProjectWhoseFolderExistsFailsAndKeepsTheOpenProject()
    {
        CreateProject("Kept");
        Directory.CreateDirectory(mRoot + "/Taken");
        // createProject returns false when the target folder already exists.
        Assert.False(ProjectManage.GetInstance().createProject(mRoot, "Taken", CoordSystemType.SYSTEM_TYPE_LOCAL, "", "", "", ""));
        // The failed create leaves Kept open and still current.
        Assert.True(ProjectManage.GetInstance().isOpenProject());
        Assert.Equal("Kept", ProjectManage.GetInstance().getProjectName());
        // Nothing is written into the folder that was already there.
        Assert.False(File.Exists(mRoot + "/Taken/Taken.GSW"));
    }

    [Fact]
    public void RecentProjectOpensFromTheStartPageAndMovesToTheTopOfTheList()
    {
        // Older lies in a folder whose name holds a comma.
        Directory.CreateDirectory(mRoot + "/data,1");
        // The comma in the folder name checks that the comma-separated recent list still gives
        // back the whole path.
        Assert.True(ProjectManage.GetInstance().createProject(mRoot + "/data,1", "Older", CoordSystemType.SYSTEM_TYPE_LOCAL, "", "", "", "2024-01-01 08:00:00"));
        // Newer is created last, so it comes first in the list.
        CreateProject("Newer");
        ProjectManage.GetInstance().closeProject();
        // The list as the next start reads it.
        typeof(ProjectManage).GetMethod("initializeSurpad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ProjectManage.GetInstance(), null);
        // Index 1 is Older. Its stored path must name an existing file after the list is reloaded,
        // which it won't if the comma split the line.
        Assert.True(File.Exists(ProjectManage.GetInstance().getProjectList()[1].strProjectPathName));

        FromVelvaLinMain main = StartMain();
        // All walks the form's controls. The recent rows come out in list order, so the first two
        // are compared by their text.
        PanelProjectItem[] rows = All(main).OfType<PanelProjectItem>().ToArray();
        Assert.Equal(new[] { "Newer", "Older" }, rows.Take(2).Select(r => r.Text));
        // Clicking a row opens that project, switches to the solution page and moves its entry to
        // the top.
        Click(rows[1]);

        Assert.True(ProjectManage.GetInstance().isOpenProject());
        Assert.Equal("Older", ProjectManage.GetInstance().getProjectName());
        Assert.True(Find<FormPanelSolutionMain>(main).Visible);
        string[] recent = RecentList();
        Assert.StartsWith("Older,", recent[0]);
        Assert.StartsWith("Newer,", recent[1]);
        // Moving the entry to the top must not duplicate it.
        Assert.Equal(1, Entries("Older"));
        main.Close();
    }

    [Fact]
    public void RecentProjectThatIsGoneLeavesTheListWhenTheUserAgrees()
    {
        CreateProject("Gone");
        ProjectManage.GetInstance().closeProject();
        // Deleting the folder leaves the recent entry pointing at a project that no longer exists.
        Directory.Delete(mRoot + "/Gone", true);

        FromVelvaLinMain main = StartMain();
        PanelProjectItem row = All(main).OfType<PanelProjectItem>().First();
        Assert.Equal("Gone", row.Text);
        // Clicking the missing project's row brings up a question dialog. Pressing its OK agrees
        // to drop the entry.
        Drive(() => Click(row), dlg => Click(Field<GeoButton>(dlg, "ButtonOK")));

        Assert.False(ProjectManage.GetInstance().isOpenProject());
        // The entry is removed from the file on disk and, on the next line, from the rows shown on
        // the start page.
        Assert.Equal(0, Entries("Gone"));
        Assert.DoesNotContain(All(main).OfType<PanelProjectItem>(), r => r.Text == "Gone");
        main.Close();
    }

    [Fact]
    public void GswFileOpensByThePathAFileDialogReturns()
    {
        // A project file written by hand, as another copy of the program leaves it, with no data
        // file or coordinate system beside it yet.
        Directory.CreateDirectory(mRoot + "/Job1");
        // The XML holds only HEAD, WorkOption and DataOption. DataFileName names the data file
        // that opening creates under Data.
        File.WriteAllText(mRoot + "/Job1/Job1.GSW", "<?xml version=\"1.0\" encoding=\"utf-8\"?><WORK>"
            + "<HEAD><Ver></Ver><Name>Job1</Name><Operator>tester</Operator><Instrument>receiver</Instrument><Remark></Remark><CreateDateTime>2021-01-01 08:00:00</CreateDateTime></HEAD>"
            + "<WorkOption><Zone></Zone><ArithmeticType></ArithmeticType><FileAngleFormatType>2</FileAngleFormatType><StakeoutPlaySound></StakeoutPlaySound><CoordinateSystemParEncrypt>0</CoordinateSystemParEncrypt></WorkOption>"
            + "<DataOption><DataFileName>Job1.PD</DataFileName><Mode></Mode><Mode_Sub></Mode_Sub><DictionaryFileName></DictionaryFileName></DataOption></WORK>");

        Assert.True(ProjectManage.GetInstance().openProject(mRoot + "/Job1/Job1.GSW"));
        Assert.Equal("Job1", ProjectManage.GetInstance().getProjectName());
        Assert.Equal("tester", ProjectManage.GetInstance().getOperator());
        // Opening creates the data file and the Config folder the project lacked.
        Assert.True(File.Exists(mRoot + "/Job1/Data/Job1.PD"));
        Assert.True(Directory.Exists(mRoot + "/Job1/Config"));
        // A project opened from a file also goes to the top of the recent list.
        Assert.StartsWith("Job1,", RecentList()[0]);
    }

    [Fact]
    public void ControlGradeDialogSavesTheChosenGradeIntoTheProject()
    {
        // A user grade file in the program config folder adds grades to ControlLevelParamManage.
        string userGrades = ProjectManage.GetInstance().getProgramConfigPath() + "\\controlLevelParamList.cfg";
        // One grade line: the name, then nine numbers. The assertions read the name and eight of
        // the numbers back in file order, skipping the one after 20000.
        File.WriteAllText(userGrades, "城市二级,9,8,2,6,12,20000,2,3,4\r\n");
        // The manager is reloaded so it includes the grade just written.
        ControlLevelParamManage.GetInstance().loadConfig();
        try
        {
            CreateProject("Grade");
            FromVelvaLinMain main = StartMain();
            Drive(() => main.OnCilckCallBack(main, eMainMenuType.MENU_TYPE_SETTING_CONTROL_LEVEL), dlg =>
            {
                FormPanelProjectInfoControlLevel level = Find<FormPanelProjectInfoControlLevel>(dlg);
                // The index size() - 1 picks the last grade, which this test expects to be the
                // user grade.
                Field<GeoDropDownList>(level, "dropDownListControlLevelType").SelectedIndex = ControlLevelParamManage.GetInstance().size() - 1;
                Click(Field<GeoButton>(Find<FormPanelControlLevelSetting>(dlg), "ButtonOK"));
            });
            main.Close();

            // Saving writes the chosen grade into the project's Config folder as
            // ControlLevelConfig.cfg.
            Assert.True(File.Exists(mRoot + "/Grade/Config/ControlLevelConfig.cfg"));
            Assert.True(ConfigControlLevel.getInstance().LoadConfig());
            tagControlLevelParameter saved = ConfigControlLevel.getInstance().getControlLevelParameter();
            Assert.Equal("城市二级", saved.strName);
            Assert.Equal(new[] { 9, 8, 2, 6, 12, 20000, 3, 4.0 }, new[] { saved.dFixedError, saved.dRelativelyError, saved.dAverageLength,
                saved.dHorizontalComponentError, saved.dVerticalComponentError, saved.dWeakestBaselineProportionalError,
                saved.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent, saved.dSynchronizerRing_RelativeClosureErrorofTotalLength });
            Assert.Equal(eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_CITY_2010, saved.nMeasurementSpecification);
        }
        finally
        {
            // finally removes the user grade file and reloads the manager, even after a failed
            // assertion, so later tests see only the built-in grades.
            File.Delete(userGrades);
            ControlLevelParamManage.GetInstance().loadConfig();
        }
    }
}

/// <summary>HELP ▸ settings: the program options saved to System_Config.cfg.</summary>
public class ProgramOptionsTests : IDisposable
{
    public ProgramOptionsTests()
    {
        // Only Init is needed here, because the options live in the program config rather than in
        // a project.
        TestEnvironment.Init();
    }

    public void Dispose()
    {
        ConfigSystem config = ConfigSystem.getInstance();
        // Defaults are restored and saved so that English or a black background doesn't reach
        // later tests.
        config.initConfig();
        config.setLanguageType(eLanguageType.LANGUAGE_TYPE_AUTO);
        config.setBackgroundColor(Color.White);
        config.SaveConfig();
    }

    [Fact]
    public void OptionsChosenInTheSettingsDialogAreSavedAndReadBack()
    {
        FromVelvaLinMain main = new FromVelvaLinMain();
        main.Show();
        Drive(() => main.OnCilckCallBack(main, eMainMenuType.MENU_TYPE_SOFTWARE_SETTING), dlg =>
        {
            FormPanelOptionsGeneralSetting page = Find<FormPanelOptionsGeneralSetting>(dlg);
            Field<GeoEditText>(page, "editTextDistanceDecimal").setValue(2);
            // Enum values serve directly as list indices for the angle format and the language.
            Field<GeoDropDownList>(page, "dropDownListAngleFormat").SelectedIndex = (int)eAngleFormatType.FORMAT_ANGLE_RADIAN;
            Field<GeoEditText>(page, "editTextAngleDecimal").setValue(9);
            Field<GeoDropDownList>(page, "dropDownListLanguage").SelectedIndex = (int)eLanguageType.LANGUAGE_TYPE_ENGLISH;
            // The background list is set by Black's ARGB value, and the read-back compares ARGB
            // values.
            Field<GeoDropDownList>(page, "dropDownListBackgrounde").SelectedIndex = Color.Black.ToArgb();
            Click(Field<GeoButton>(Find<FormPanelProgramOptions>(dlg), "ButtonOK"));
        });
        main.Close();

        ConfigSystem config = ConfigSystem.getInstance();
        // The in-memory settings are reset before LoadConfig, so the values checked come from the
        // saved file and not from memory.
        config.initConfig();
        config.setLanguageType(eLanguageType.LANGUAGE_TYPE_AUTO);
        config.setBackgroundColor(Color.White);
        Assert.True(config.LoadConfig());
        // The length unit was left alone in the dialog and must still be meters.
        Assert.Equal(eLengthUnitType.UNIT_TYPE_METER, config.getLenghtUnitType().getUnitType());
        Assert.Equal(2, config.getDistanceDecimal());
        Assert.Equal(eAngleFormatType.FORMAT_ANGLE_RADIAN, config.getAngleFormatType().getFormatType());
        // The stored angle decimals are the typed 9 minus the extra digits the radian format
        // reports through getAddDigit.
        Assert.Equal(9 - new AngleFormatType(eAngleFormatType.FORMAT_ANGLE_RADIAN).getAddDigit(), config.getAngleDecimal());
        Assert.Equal(eLanguageType.LANGUAGE_TYPE_ENGLISH, config.getLanguageType().getLanguageType());
        Assert.Equal(Color.Black.ToArgb(), config.getBackgroundColor().ToArgb());
    }
}
