using System;
using System.IO;
using geo.basic.widget;
using Norrarix.CoordSystem;
using VelvaLin;
using Xunit;
using static FormDriver;

/// <summary>
/// The project's coordinate system: its dialog, its .SP file, and conversion through it.
/// </summary>
public class CoordinateSystemTests : IDisposable
{
    readonly string mRoot = Path.Combine(Path.GetTempPath(), "velvalin-coord-" + Guid.NewGuid().ToString("N"));

    public CoordinateSystemTests()
    {
        TestEnvironment.Init();
        Directory.CreateDirectory(mRoot);
    }

    public void Dispose()
    {
        ProjectManage.GetInstance().closeProject();
        Directory.Delete(mRoot, true);
    }

    static void Near(double expected, double actual, double tolerance)
    {
        Assert.InRange(actual, expected - tolerance, expected + tolerance);
    }

    [Fact]
    public void CoordinateSystemDialogShowsTheProjectsParametersAndSavesThemToItsSpFile()
    {
        Assert.True(ProjectManage.GetInstance().createProject(mRoot, "Coord", CoordSystemType.SYSTEM_TYPE_LOCAL, "", "", "", ""));
        ProjectCoordSystem system = ProjectCoordSystem.getInstance();
        system.strName = "Xian80 GK 114";
        CoordinateSystem_EllipsoidParameter ellipsoid = system.EllipsoidPar;
        ellipsoid.strName = "Xian80";
        ellipsoid.da = 6378140;
        ellipsoid.df = 298.257;
        system.EllipsoidPar = ellipsoid;
        CoordinateSystem_ProjectParameter projection = system.ProjectPar;
        projection.dCentralMeridian = 114;
        system.ProjectPar = projection;
        // Parameters finer than the length decimals (3): the pages must show and save them whole.
        CoordinateSystem_FourParameter four = system.FourPar;
        four.dCk = 1.0000153;
        system.FourPar = four;
        CoordinateSystem_SevenParameter seven = system.SevenPar;
        seven.dRY = -0.98765 / 3600;
        system.SevenPar = seven;
        CoordinateSystem_HeightFittingParameter fit = system.HeightFittingPar;
        fit.a1 = 0.0000123;
        system.HeightFittingPar = fit;
        Assert.True(system.Save());

        FromVelvaLinMain main = new FromVelvaLinMain();
        main.Show();
        Drive(() => main.OnCilckCallBack(main, eMainMenuType.MENU_TYPE_SETTING_COORD_SYSTEM), dlg =>
        {
            FormPanelProjectInfoCoordSystem pages = Find<FormPanelProjectInfoCoordSystem>(dlg);
            Assert.Equal("Xian80 GK 114", Field<GeoEditText>(pages, "geoEditTextSystemName").getTextValue());
            FormPanelCoordSystemEllipsoidParam ellipsoidPage = Find<FormPanelCoordSystemEllipsoidParam>(pages);
            Assert.Equal("Xian80", Field<GeoDropDownList>(ellipsoidPage, "dropDownEllipsoid").getTextValue());
            Assert.Equal(6378140, Field<GeoEditText>(ellipsoidPage, "editTextEllipsoidA").getDoubleValue());

            pages.OnCilckCallBack(pages, eMainMenuType.MENU_TYPE_COORD_SYSTEM_Project);
            GeoAngleEditText centralMeridian = Field<GeoAngleEditText>(Find<FormPanelCoordSystemProjectParam>(pages), "editText_CentralMeridian");
            Near(114, centralMeridian.getAngleValue(), 1e-9);
            centralMeridian.setAngleValue(111);
            pages.OnCilckCallBack(pages, eMainMenuType.MENU_TYPE_COORD_SYSTEM_Four);
            Assert.Equal("1.0000153", Field<GeoEditText>(Find<FormPanelCoordSystemFourParam>(pages), "editTextK").getTextValue());
            pages.OnCilckCallBack(pages, eMainMenuType.MENU_TYPE_COORD_SYSTEM_Seven);
            Assert.Equal("-0.98765", Field<GeoEditText>(Find<FormPanelCoordSystemSevenParam>(pages), "editTextRY").getTextValue());
            pages.OnCilckCallBack(pages, eMainMenuType.MENU_TYPE_COORD_SYSTEM_HeightFitting);
            Click(Field<GeoButton>(Find<FormPanelCoordSystemSetting>(dlg), "ButtonOK"));
        });
        main.Close();

        // Read back from the file into a fresh coordinate-system object.
        CCoordinateSystem file = new CCoordinateSystem();
        file.SetFileName(mRoot + "/Coord/Coord.SP");
        Assert.True(file.Read());
        CoordinateSystem_Parameter saved = file.GetCoordinateSystemPar();
        Assert.Equal("Xian80 GK 114", saved.strName);
        Assert.Equal(6378140, saved.EllipsoidPar.da);
        Near(111, saved.ProjectPar.dCentralMeridian, 1e-9);
        Assert.Equal(1.0000153, saved.FourPar.dCk);
        Assert.Equal(-0.98765 / 3600, saved.SevenPar.dRY);
        Assert.Equal(0.0000123, saved.HeightFittingPar.a1);
    }

    [Fact]
    public void GaussKrugerThreeDegreeZoneOnCgcs2000MatchesAnIndependentTransverseMercator()
    {
        ProjectCoordSystem system = ProjectCoordSystem.getInstance();
        system.setUseCoordSystemType(CoordSystemType.SYSTEM_TYPE_LOCAL);
        CoordinateSystem_Parameter par = new CCoordinateSystem().GetCoordinateSystemPar();
        par.strName = "CGCS2000 3-degree zone 39";
        CoordinateSystem_EllipsoidParameter ellipsoid = par.EllipsoidPar;
        ellipsoid.strName = "CGCS2000";
        ellipsoid.da = 6378137;
        ellipsoid.df = 298.257222101;
        par.EllipsoidPar = ellipsoid;
        CoordinateSystem_ProjectParameter projection = par.ProjectPar;
        projection.nType = (int)CoordinateSystem_ProjectType.ProjectType_GAUSS;
        projection.dCentralMeridian = 117;
        projection.dTx = 0;
        projection.dTy = 500000;
        projection.dTK = 1;
        projection.dProjectionHeight = 0;
        projection.dReferenceLatitude = 0;
        par.ProjectPar = projection;
        system.setCoordSystemParameter(par);
        system.updateConvertParameter();

        // Expected grid values from PROJ 9.1.1 (Debian proj-bin), its exact transverse Mercator:
        //   echo "118.3 31.5 50" | cs2cs -f "%.4f" +proj=longlat +a=6378137 +rf=298.257222101
        //     +to +proj=tmerc +lon_0=117 +lat_0=0 +k=1 +x_0=500000 +y_0=0 +a=6378137 +rf=298.257222101
        //   -> 623507.8664  3487143.3885  50.0000   (easting, northing, height)
        xyhCoord grid = system.BLHtoxyh(31.5, 118.3, 50);
        Near(3487143.3885, grid.dx, 0.001);
        Near(623507.8664, grid.dy, 0.001);
        Near(50, grid.dh, 0.001);

        // 1 mm is about 9e-9 degree.
        BLHCoord back = system.xyhtoBLH(3487143.3885, 623507.8664, 50);
        Near(31.5, back.dLatitude, 1e-8);
        Near(118.3, back.dLongitude, 1e-8);
        Near(50, back.dAltitude, 0.001);
    }
}
