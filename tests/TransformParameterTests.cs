/*
 * Tests the transformation-parameter tool on pair data made from the known transformation in the
 * class summary. The tools page is checked for import, add and edit of pairs, fitting with limits,
 * the report, export, and saving the pairs when the page is left. Other tests check which
 * parameters each convert mode fits, .cot reading and writing rules, and the encoded system
 * string. Pair and Read build every pair through ControlPointManage.ReadCotFile, so the reader
 * under test also makes the input. The constructor opens a fresh project because the report and
 * ConvertPoint.CP go into its folders. Dispose deletes Convert.cfg and calls Restarted so one
 * test's settings don't reach the next.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using geo.basic.widget;
using VelvaLin;
using Xunit;
using static FormDriver;

/// <summary>
/// Tools ▸ transform parameters (J21), in a project of its own. The pairs are made from a known
/// transformation: source WGS84 B/L/H, the Gauss grid of the default system (WGS84, central
/// meridian 120°, east + 500000), then known N/E by four parameters at origin 0/0 (dCx -120.5,
/// dCy 80.25, rotation 0.0015°, scale 1.00002) and known h = H - (10 + 2e-5 (N - 3380000) -
/// 1e-5 (E - 520000)).
/// </summary>
public class TransformParameterTests : IDisposable
{
    /// <summary>
    /// The .cot fields in order are name, known N/E/h, source B/L/H, two residuals (the second
    /// being height), Y/N plane and height use flags, and source type. Source type 0 means B and L
    /// are given in degree-minute-second form.
    /// </summary>
    const string P1 = "P1,3375487.0446,516178.7756,10.0520,30.3000000000,120.1000000000,20.000,0,0,Y,Y,0";
    const string P2 = "P2,3380117.5465,522569.4188,12.5233,30.3230000000,120.1400000000,22.500,0,0,Y,Y,0";
    const string P3 = "P3,3372277.5696,528187.1963,15.4363,30.2815000000,120.1730000000,25.200,0,0,Y,Y,0";
    const string P4 = "P4,3385036.9844,518296.3888,11.1822,30.3510000000,120.1120000000,21.300,0,0,Y,Y,0";
    const string P5 = "P5,3369325.4517,514319.9533,9.9567,30.2640000000,120.0850000000,19.800,0,0,Y,Y,0";

    /// <summary>
    /// Each instance gets a unique folder, which is deleted in Dispose.
    /// </summary>
    readonly string mRoot = Path.Combine(Path.GetTempPath(), "velvalin-transform-" + Guid.NewGuid().ToString("N"));

    public TransformParameterTests()
    {
        TestEnvironment.Init();
        Directory.CreateDirectory(mRoot);
        // The report and ConvertPoint.CP go to the open project's Data and Config folders.
        Assert.True(ProjectManage.GetInstance().createProject(mRoot, "Transform", CoordSystemType.SYSTEM_TYPE_LOCAL, "", "", "", "2024-01-01 08:00:00"));
    }

    public void Dispose()
    {
        ProjectManage.GetInstance().closeProject();
        // Deleting the folder also removes the import, export and pair files the tests wrote
        // there.
        Directory.Delete(mRoot, true);
        // Later tests start with the default settings, as without Convert.cfg.
        File.Delete(ProjectManage.GetInstance().getProgramConfigPath() + "/Convert.cfg");
        // After Convert.cfg is deleted, Restarted makes the settings instance reload as if the
        // file had never existed.
        Restarted();
    }

    [Fact]
    public void ToolsPageFitsImportedAddedAndEditedPairsAndKeepsThemOnLeaving()
    {
        // P4 is imported with its north 0.5 m off and mended by editing; P5 is added by hand. P1's
        // known height carries 8 mm, which leaves it the one height residual above the 4 mm limit.
        string import = mRoot + "/import.cot", export = mRoot + "/export.cot";
        // The Replace calls match exact substrings of P1 and P4, so changing those constants also
        // means changing these texts.
        File.WriteAllLines(import, new[] { P1.Replace("10.0520", "10.0600"), P2, P3, P4.Replace("3385036.9844", "3385037.4844") });

        FromVelvaLinMain main = new FromVelvaLinMain();
        main.Show();
        // The tools menu shows the transform page inside the main form, where Find reaches its
        // data list and rows.
        main.OnCilckCallBack(main, eMainMenuType.MENU_TYPE_MAIN_TOOLS);
        FormPanelTransformParameter page = Find<FormPanelTransformParameter>(main);
        FormPanelTransformParameterDataList list = Find<FormPanelTransformParameterDataList>(page);
        GeoCustomListView rows = Find<GeoCustomListView>(list);

        // AnswerFileDialog answers the file dialog that import opens with the given path. All four
        // lines are read, giving four rows.
        AnswerFileDialog(() => list.OnCilckCallBack(null, eMainMenuType.FUNCTION_TYPE_DATA_IMPORT), import);
        Assert.Equal(4, rows.Items.Count);
        // Ok fills the pair dialog with P5 read as a .cot line and presses its OK, which adds a
        // fifth row.
        Drive(() => list.OnCilckCallBack(null, eMainMenuType.FUNCTION_TYPE_DATA_ADD), Ok<FormPanelTransformParameterItem>(item => item.setValue(Pair(P5))));
        // Row index 3 is P4, the pair imported with a wrong north. Editing it replaces its values
        // with the correct P4.
        rows.SelectedIndex = 3;
        Drive(() => list.OnCilckCallBack(null, eMainMenuType.BUTTON_EDIT), Ok<FormPanelTransformParameterItem>(item => item.setValue(Pair(P4))));
        // SubItems[1] holds each row's point name.
        Assert.Equal(new[] { "P1", "P2", "P3", "P4", "P5" }, rows.Items.Select(r => r.SubItems[1].Text));

        // These options give a four-parameter plane fit, flat height fitting, a 0.02 plane limit
        // and a 0.004 height limit.
        Drive(() => list.OnCilckCallBack(null, eMainMenuType.FUNCTION_TYPE_CONFIG_SETTING), Ok<FormPanelTransformParameterOption>(option => option.setConvertCalculateParameter(
            Options(eCoordinateSystem_PlaneCorrect_Type.Mode_Config_Plane, eCoordinateSystem_HeightCorrect_Type.FitMode_Flat, 0.02, 0.004))));
        list.OnCilckCallBack(null, eMainMenuType.FUNCTION_TYPE_CALCULATE);

        // The fit is read from the page's private ControlPointManage, the same object the list
        // edits.
        CoordinateSystem_Parameter result = Field<ControlPointManage>(page, "mControlPointManage").GetCalculateCoordinateSystem();
        Assert.True(result.FourPar.bUse && result.HeightFittingPar.bUse);
        // The pair dialog keeps known N/E to the mm, which moves the translations at origin 0/0
        // by some cm.
        Assert.Equal(-120.5, result.FourPar.dCx, 0.2);
        Assert.Equal(80.25, result.FourPar.dCy, 0.2);
        // Rotation and scale are checked tightly, since the mm rounding hardly moves them.
        Assert.Equal(0.0015, result.FourPar.dCa, 5e-6);
        Assert.Equal(1.00002, result.FourPar.dCk, 5e-8);
        // A red SubItems[9] marks a height residual over the limit. Only the first row, P1, should
        // be red.
        Assert.Equal(new[] { true, false, false, false, false }, rows.Items.Select(r => r.SubItems[9].ForeColor == Color.Red));
        // SubItems[8] is the plane residual, and no row exceeds the 0.02 limit.
        Assert.DoesNotContain(rows.Items, r => r.SubItems[8].ForeColor == Color.Red);
        Assert.True(Find<FormPanelTransformParameterReport>(page).Visible);
        // P5 appearing in the report shows that the hand-added pair took part in the fit.
        Assert.Contains("<td>P5</td>", File.ReadAllText(ProjectManage.GetInstance().getProjectDataDirectory() + "/Report_TransformParameter.html"));

        AnswerFileDialog(() => list.OnCilckCallBack(null, eMainMenuType.FUNCTION_TYPE_DATA_EXPORT), export);
        // Export writes all five pairs, including the added and edited ones.
        Assert.Equal(5, Read(export).ControlCoordinateLibrary_GetSize());

        // Switching back to the project page leaves the tools page, which should save the pairs to
        // the project's ConvertPoint.CP.
        main.OnCilckCallBack(main, eMainMenuType.MENU_TYPE_MAIN_PROJECT);
        main.Close();
        ControlPointManage saved = Read(ProjectManage.GetInstance().getProjectConfigDirectory() + "/ConvertPoint.CP");
        ControlCoordinateLibraryData data = new ControlCoordinateLibraryData();
        for (int i = 0; i < 5; i++)
        {
            saved.ControlCoordinateLibrary_GetAt(i, data);
            Assert.InRange(data.dResidualPlane, 0, 0.002);
            // P1's height residual must fall between 4 and 7 mm, because the fit absorbs part of
            // its 8 mm error. Every other pair stays within 4 mm.
            Assert.InRange(Math.Abs(data.dResidualHeight), i == 0 ? 0.004 : 0, i == 0 ? 0.007 : 0.004);
        }
        // Restarted reads Convert.cfg again, which shows the options chosen in the dialog were
        // saved. Each call starts a fresh instance.
        Assert.Equal((int)eCoordinateSystem_HeightCorrect_Type.FitMode_Flat, Restarted().nHeightFittingMode);
        Assert.Equal(0.004, Restarted().dLimitV);
    }

    [Fact]
    public void WithNoProjectOpenToolsPageCalculatesItsReportAndKeepsTheImportFolder()
    {
        string import = mRoot + "/import.cot";
        File.WriteAllLines(import, new[] { P1, P2, P3, P4 });
        // The project is closed before the tools page opens, so everything below runs with no
        // project.
        ProjectManage.GetInstance().closeProject();

        FromVelvaLinMain main = new FromVelvaLinMain();
        main.Show();
        main.OnCilckCallBack(main, eMainMenuType.MENU_TYPE_MAIN_TOOLS);
        FormPanelTransformParameter page = Find<FormPanelTransformParameter>(main);
        FormPanelTransformParameterDataList list = Find<FormPanelTransformParameterDataList>(page);
        AnswerFileDialog(() => list.OnCilckCallBack(null, eMainMenuType.FUNCTION_TYPE_DATA_IMPORT), import);
        // The next dialog starts in the folder of the file, in the program's form.
        Assert.Equal(ProjectManage.toProgramPath(mRoot), ConfigSystem.getInstance().getControlPointPath());

        list.OnCilckCallBack(null, eMainMenuType.FUNCTION_TYPE_CALCULATE);
        Assert.True(Find<FormPanelTransformParameterReport>(page).Visible);
        // The report is still written, to wherever getProjectDataDirectory points while no project
        // is open.
        Assert.Contains("<td>P4</td>", File.ReadAllText(ProjectManage.GetInstance().getProjectDataDirectory() + "/Report_TransformParameter.html"));
        main.Close();
    }

    /// <summary>
    /// Which parts each convert mode fits: seven parameters in modes 1 and 2, plane and height
    /// after them except in mode 2, and vertical adjustment instead of height fitting in mode 3.
    /// </summary>
    [Theory]
    [InlineData(eCoordinateSystem_PlaneCorrect_Type.Mode_Config_SevenParameters, true, true, true, false)]
    [InlineData(eCoordinateSystem_PlaneCorrect_Type.Mode_Config_SevenParameters_Only, true, false, false, false)]
    [InlineData(eCoordinateSystem_PlaneCorrect_Type.Mode_Config_Plane_Adj_PlaneVertical, false, true, false, true)]
    public void ConvertModeChoosesTheParametersFitted(eCoordinateSystem_PlaneCorrect_Type mode, bool seven, bool four, bool fitting, bool vertical)
    {
        string file = mRoot + "/pairs.cot";
        File.WriteAllLines(file, new[] { P1, P2, P3, P4, P5 });
        // The options go into the settings singleton before the page is built, using the given
        // mode with auto height fitting and limits of 0.1 in plane and height.
        ConfigConvertParam.getInstance().setCalculateParameter(Options(mode, eCoordinateSystem_HeightCorrect_Type.FitMode_Auto, 0.1, 0.1));

        // This page is built straight from the .cot path, with no main form. using disposes it
        // after the check.
        using (FormPanelTransformParameter page = new FormPanelTransformParameter(file))
        {
            page.OnCilckCallBack(null, eMainMenuType.FUNCTION_TYPE_CALCULATE);
            CoordinateSystem_Parameter result = Field<ControlPointManage>(page, "mControlPointManage").GetCalculateCoordinateSystem();
            Assert.Equal(new[] { seven, four, fitting, vertical },
                new[] { result.SevenPar.bUse, result.FourPar.bUse, result.HeightFittingPar.bUse, result.VerPar.bUse });
        }
    }

    [Fact]
    public void CotWriterAndReaderKeepGeodeticAndPlaneSources()
    {
        ControlPointManage manage = new ControlPointManage();
        // A geodetic pair (source type 0) with both residuals set and height use off.
        ControlCoordinateLibraryData geodetic = Pair("G1,3380000.1234,500000.5678,12.3456,30.30451234,120.12345678,20.5,0.012,-0.034,Y,N,0");
        manage.ControlCoordinateLibrary_Add(geodetic);
        // Source type 1 holds plane coordinates in the source B/L/H fields.
        manage.ControlCoordinateLibrary_Add(Pair("N1,3380100,500200,13,3380099.1234,500199.5678,13.25,0,0,N,Y,1"));
        string file = mRoot + "/roundtrip.cot";
        Assert.True(manage.SaveCotFile(file));

        ControlPointManage back = Read(file);
        Assert.Equal(2, back.ControlCoordinateLibrary_GetSize());
        ControlCoordinateLibraryData data = new ControlCoordinateLibraryData();
        back.ControlCoordinateLibrary_GetAt(0, data);
        // Nine decimal places make any precision lost by SaveCotFile fail the test.
        Assert.Equal(geodetic.dSourceB, data.dSourceB, 9);
        Assert.Equal(geodetic.dSourceL, data.dSourceL, 9);
        Assert.Equal(-0.034, data.dResidualHeight, 6);
        Assert.True(data.bUsePlane && !data.bUseHeight);
        back.ControlCoordinateLibrary_GetAt(1, data);
        Assert.Equal(1, data.nSourceType);
        // For source type 1, dSourceB holds the plane north exactly as written.
        Assert.Equal(3380099.1234, data.dSourceB, 4);
        Assert.True(!data.bUsePlane && data.bUseHeight);

        // An empty library leaves no file behind.
        back.ControlCoordinateLibrary_RemoveAll();
        // With no pairs, SaveCotFile returns false and writes nothing, so no file is left.
        Assert.False(back.SaveCotFile(file));
        Assert.False(File.Exists(file));
    }

    [Fact]
    public void CotReaderSkipsShortAndZeroLinesAndSplitsFullWidthCommas()
    {
        string file = mRoot + "/rules.cot";
        // A1 uses full-width commas throughout, and its lowercase 'y' height flag reads as not
        // used. A2 has only ten fields, A3 has zero source B and L, and the empty line holds
        // nothing.
        File.WriteAllLines(file, new[] {
            "A1，3380000，500000，10，30.3000，120.1000，20，0，0，Y，y，0",
            "A2,3380000,500000,10,30.3000,120.1000,20,0,0,Y",
            "A3,3380000,500000,10,0,0,20,0,0,Y,Y,0",
            "",
        }, Encoding.GetEncoding("GB2312"));
        ControlPointManage manage = Read(file);
        // Of the four lines, only A1 is kept.
        Assert.Equal(1, manage.ControlCoordinateLibrary_GetSize());
        ControlCoordinateLibraryData data = new ControlCoordinateLibraryData();
        manage.ControlCoordinateLibrary_GetAt(0, data);
        Assert.Equal("A1", data.strKnownName);
        // A source B of 30.3000 is read as 30°30'00", which is 30.5 degrees.
        Assert.Equal(30.5, data.dSourceB, 9);
        Assert.True(data.bUsePlane && !data.bUseHeight);
        // A missing file makes ReadCotFile return false.
        Assert.False(manage.ReadCotFile(mRoot + "/missing.cot"));
    }

    /// <summary>
    /// The encoded system (the report's QR code) carries the system's ITRF parameters and ends
    /// with the grid file when a grid is used; the report writes Bursa's origin only when the
    /// seven parameters are used.
    /// </summary>
    [Fact]
    public void EncodedSystemAndReportCarryTheSystemsUsedParts()
    {
        string file = mRoot + "/pairs.cot";
        File.WriteAllLines(file, new[] { P1, P2, P3, P4, P5 });
        ControlPointManage manage = Read(file);
        CoordinateSystem_Parameter system = new CoordinateSystem_Parameter();
        // The grid and ITRF type 2 are turned on, while SevenPar.bUse keeps its default. Setting
        // nMode alone must not make the report treat seven parameters as used.
        system.GridPar.bUse = true;
        system.GridPar.szGridFile = "china.grd";
        system.ITRFPar.bUse = true;
        system.ITRFPar.nType = 2;
        system.SevenPar.nMode = 3;
        manage.SetCoordinateSystem(system);
        Assert.True(manage.Calculate_HAndVPar(false));
        // The encoded string is split on ';'. Its field at index 10 carries the ITRF type before a
        // '|', and the grid file name comes last.
        string encoded = manage.getEncodeString("Transform");
        Assert.EndsWith(";china.grd", encoded);
        Assert.StartsWith("2|", encoded.Split(';')[10]);
        manage.exportReportHtml(mRoot + "/report.html");
        // Without seven parameters in use, the report has no Z0 column.
        Assert.DoesNotContain("<th>Z0</th>", File.ReadAllText(mRoot + "/report.html"));
    }

    /// <summary>The settings as the next start of the program reads them.</summary>
    static ConfigConvertParam Restarted()
    {
        // Clearing the private static mConfig makes the next getInstance build a new instance that
        // reads the saved file, as at program start.
        typeof(ConfigConvertParam).GetField("mConfig", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        return ConfigConvertParam.getInstance();
    }

    static ControlPointManage Read(string file)
    {
        ControlPointManage manage = new ControlPointManage();
        // Every caller expects a read to succeed, so a failed read ends the test here.
        Assert.True(manage.ReadCotFile(file));
        return manage;
    }

    /// <summary>One pair as the .cot reader makes it from a line.</summary>
    ControlCoordinateLibraryData Pair(string line)
    {
        // Each call rewrites pair.cot, so the file holds only the latest line.
        string file = mRoot + "/pair.cot";
        File.WriteAllLines(file, new[] { line });
        ControlCoordinateLibraryData data = new ControlCoordinateLibraryData();
        // Index 0 is the only pair, as long as the line passes the reader's rules. Otherwise GetAt
        // reads from an empty library.
        Read(file).ControlCoordinateLibrary_GetAt(0, data);
        return data;
    }

    static CoordinateSystem_ConvertCalculateParameter Options(eCoordinateSystem_PlaneCorrect_Type mode, eCoordinateSystem_HeightCorrect_Type fitting, double limitH, double limitV)
    {
        CoordinateSystem_ConvertCalculateParameter p = new CoordinateSystem_ConvertCalculateParameter();
        p.nConvertMode = (int)mode;
        // The seven- and four-parameter methods are fixed for every test. Only the mode, height
        // fitting and limits vary.
        p.nMode_SevenPar = (int)eCoordinateSystem_7Par_CalculateType.Mode_7Par_Burse_DirBasic;
        p.nMode_FourPar = (int)eCoordinateSystem_4Par_Type.Mode_4Par_Plane;
        p.nHeightFittingMode = (int)fitting;
        p.dLimitH = limitH;
        p.dLimitV = limitV;
        return p;
    }

    /// <summary>Fills the page a GeoSemiDialogForm shows and presses its OK.</summary>
    static Action<Form> Ok<T>(Action<T> fill) where T : GeoFormPanel
    {
        return dlg =>
        {
            T panel = Find<T>(dlg);
            fill(panel);
            // OK is taken from the inner panel rather than from the dialog form that wraps it.
            Click(Field<GeoButton>(panel, "ButtonOK"));
        };
    }
}
