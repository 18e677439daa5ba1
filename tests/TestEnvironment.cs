using System;
using Norrarix.Common;

/// <summary>
/// What Program.Main prepares before the program runs (after its licence check): the resource and log folders.
/// </summary>
static class TestEnvironment
{
    public static void Init()
    {
        // The exe's BaseDirectory ends with '/', and the code appends names to it ("{0}ellipsoid.csv");
        // Mono gives xunit's test domain its folder without one.
        AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(AppDomain.CurrentDomain);
        if (setup != null && !setup.ApplicationBase.EndsWith("/")) setup.ApplicationBase += "/";
        CommonFunction.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"\res");
        CommonFunction.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"\res\values");
        CommonFunction.CreateDirectory(StringFunction.format("{0}log", AppDomain.CurrentDomain.BaseDirectory));
    }
}
