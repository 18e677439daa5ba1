using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Norrarix.Common;
using VelvaLin;
using Xunit;

/// <summary>
/// The rules under the GNSS static jobs that StaticSloveLib carries, through the program's import
/// (ObserveDataFileManage, tagObserveData) and baseline solve (BaseLineStaticItem): a RINEX 3
/// header and the leap seconds of its date, a solve on a file without epochs, and abort.
/// Each test works in a project of its own.
/// </summary>
public class StaticSloveLibTests : IDisposable
{
    static string Data { get { return AppDomain.CurrentDomain.BaseDirectory + "data/"; } }
    readonly string mRoot = Path.Combine(Path.GetTempPath(), "velvalin-slove-" + Guid.NewGuid().ToString("N"));

    public StaticSloveLibTests()
    {
        TestEnvironment.Init();
        Directory.CreateDirectory(mRoot);
        Assert.True(ProjectManage.GetInstance().createProject(mRoot, "Slove", CoordSystemType.SYSTEM_TYPE_LOCAL, "", "", "", "2024-01-01 08:00:00"));
    }

    public void Dispose()
    {
        Manage.getBaseLineManage().stopSlove();
        ProjectManage.GetInstance().closeProject();
        try { Directory.Delete(mRoot, true); } catch (IOException) { }
    }

    static ObserveDataFileManage Manage { get { return ObserveDataFileManage.getInstance(); } }

    static void WaitFor(Func<bool> done, int seconds = 60)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done())
        {
            if (DateTime.Now > end) throw new TimeoutException();
            Thread.Sleep(5);
        }
    }

    /// <summary>Imports as the page's import command hands files over, until each station is read and saved.</summary>
    static void Import(params string[] files)
    {
        Manage.loadObserveData(files.Select(ProjectManage.toProgramPath).ToArray());
        string cfg = ProjectManage.GetInstance().getProjectConfigDirectory() + "\\observeData.cfg";
        WaitFor(() => Enumerable.Range(0, Manage.size()).All(i => !Manage.get(i).isDataLoading()
            && File.Exists(cfg) && File.ReadAllText(cfg).Contains("," + Manage.get(i).strPointName + ",")));
    }

    /// <summary>
    /// Runs start and waits for the baseline list's refresh that the end of a solve raises, after
    /// its progress 100 (a refresh left over from the import comes before it).
    /// </summary>
    static void Solve(Action start, Action whileSolving = null)
    {
        using (ManualResetEventSlim done = new ManualResetEventSlim())
        {
            bool ended = false;
            FormUINotify.GetBaseLineItemUpdate progress = (keyId, state, pos) => ended |= pos == 100;
            FormUINotify.GetBaseLineListUpdate handler = () => { if (ended) done.Set(); };
            FormUINotify.getInstance().GetBaseLineItemUpdateHandler += progress;
            FormUINotify.getInstance().GetBaseLineListUpdateHandler += handler;
            try
            {
                start();
                whileSolving?.Invoke();
                Assert.True(done.Wait(60000));
            }
            finally
            {
                FormUINotify.getInstance().GetBaseLineItemUpdateHandler -= progress;
                FormUINotify.getInstance().GetBaseLineListUpdateHandler -= handler;
            }
        }
    }

    /// <summary>The shared data set beside the repository: ../shared of the folder holding VelvaLin.csproj.</summary>
    static string SharedRinex([CallerFilePath] string source = "")
    {
        foreach (string start in new[] { AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(source) })
            for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "VelvaLin.csproj")))
                    return Path.Combine(d.Parent.FullName, "shared", "data", "rinex") + "/";
        throw new DirectoryNotFoundException("shared/data/rinex");
    }

    [Fact]
    public void Rinex3HeaderGivesTheStationAndTheLeapSecondsOfItsDate()
    {
        Import(Data + "rinex3/R30100XXX_R_20170010200_01M_05S_GO.rnx");

        tagObserveData station = Manage.get(0);
        Assert.Equal("R301", station.strPointName);
        Assert.Equal("5.20.1", station.strDataVersion);
        // No ephemeris: the datum is the header's position.
        Assert.Equal(new[] { -2263490.1234, 5013050.5678, 3218280.9012 }, new[] { station.datumCoord.dX, station.datumCoord.dY, station.datumCoord.dZ });
        // ANTENNA: DELTA H is the vertical height of the antenna reference point.
        Assert.Equal(EAntennaMeasureType.Upright, station.AntennaParameter.getType());
        Assert.Equal(1.234, station.AntennaParameter.getAntennaHeight(), 9);
        // The header has no last epoch: the body's last observation, not the event record after it.
        Assert.Equal(new DateTime(2017, 1, 1, 2, 0, 0), station.startDateTime);
        Assert.Equal(new DateTime(2017, 1, 1, 2, 0, 10), station.endDateTime);
        // Nor LEAP SECONDS: GPS-UTC on its date, one more since 2017-01-01.
        Assert.Equal(18, station.nLeapSeconds);
    }

    [Fact]
    public void BaselineToAFileWithoutEpochsFailsWithNoCommonEpoch()
    {
        // A002's header alone, its times overlapping A001's, so the two make a baseline.
        string empty = mRoot + "/E0020010.21O";
        File.WriteAllLines(empty, File.ReadLines(Data + "gnss/A0020010.21O").TakeWhile(l => !l.Contains("END OF HEADER"))
            .Concat(new[] { new string(' ', 60) + "END OF HEADER" }));
        Import(Data + "gnss/A0010010.21O", empty, Data + "gnss/BRDC0010.21N");
        // The last load's rebuild of the baselines may still be running: take the line once it stands.
        BaseLineStaticItem line = null;
        WaitFor(() => (line = (BaseLineStaticItem)Manage.getBaseLineManage().get(0)) != null);

        Solve(line.startSloveBaseLine);

        Assert.Equal(eBaseLineState.STATE_FAILED, line.baseLineState);
        Assert.Equal(LanguageManage.getString("string_failed"), line.getSolutionState());
        Assert.Equal((int)BaseLineError.BASELINE_STATIC_ERROR_GETCOMMONEPOCH, line.getSloveResult().nError);
    }

    [Fact]
    public void AbortStopsARunningSolveAndItsRtklibRun()
    {
        // The shared A001 with each 5 s epoch given 100 times, 0.05 s apart: rnx2rtkp reads and
        // solves it for seconds.
        string shared = SharedRinex(), a001 = mRoot + "/A0010010.21O";
        string[] lines = File.ReadAllLines(shared + "A0010010.21O");
        using (StreamWriter w = new StreamWriter(a001))
        {
            int i = Array.FindIndex(lines, l => l.Contains("END OF HEADER")) + 1;
            foreach (string l in lines.Take(i)) w.WriteLine(l);
            for (int n; i < lines.Length; i += n)
            {
                n = 1 + int.Parse(lines[i].Substring(29, 3));  // four types: one line a satellite
                double s = double.Parse(lines[i].Substring(15, 11), CultureInfo.InvariantCulture);
                for (int k = 0; k < 100; k++)
                {
                    w.WriteLine(lines[i].Substring(0, 15) + (s + k * 0.05).ToString("0.0000000", CultureInfo.InvariantCulture).PadLeft(11) + lines[i].Substring(26));
                    for (int j = 1; j < n; j++) w.WriteLine(lines[i + j]);
                }
            }
        }
        Import(a001, shared + "A0020010.21O");
        Import(shared + "BRDC0010.21N");
        BaseLineItem line = null;
        WaitFor(() => (line = Manage.getBaseLineManage().get(0)) != null);

        Stopwatch sinceAbort = new Stopwatch();
        Solve(Manage.getBaseLineManage().sloveBaseLine, () =>
        {
            // Once rnx2rtkp reports progress, the abort command of the baseline list.
            WaitFor(() => line.getProgressPos() >= 1);
            Assert.Equal(eBaseLineState.STATE_SOLVING, line.baseLineState);
            line.stopSloveBaseLine();
            sinceAbort.Start();
        });

        Assert.True(sinceAbort.ElapsedMilliseconds < 1000, sinceAbort.ElapsedMilliseconds + " ms");
        Assert.Equal(eBaseLineState.STATE_UNDO, line.baseLineState);
        Assert.NotEqual(0, ((BaseLineStaticItem)line).getSloveResult().nError);
        // No rnx2rtkp of this process is left, running or unreaped.
        int self = Process.GetCurrentProcess().Id;
        Assert.DoesNotContain(Directory.GetDirectories("/proc").Select(d => d + "/stat").Where(File.Exists).Select(f => { try { return File.ReadAllText(f); } catch (IOException) { return ""; } }),
            stat => stat.Contains("(rnx2rtkp)") && stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] == self.ToString());
    }
}
