using System;
using Norrarix.Common;

/// <summary>
/// What Program.Main prepares before the program runs (after its licence check): the resource folders.
/// </summary>
static class TestEnvironment
{
    public static void Init()
    {
        CommonFunction.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"\res");
        CommonFunction.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"\res\values");
    }
}
