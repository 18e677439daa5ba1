/*
 * Covers the start of the program: the licence check in RegisterManage with and without a licence
 * server process, Program.Main run on a thread of its own until its registration dialog is
 * cancelled, and the main window's layout, help menu and header buttons. A server process started
 * by a test is kept in mServer. Dispose kills that process and deletes the stored register file,
 * so every test starts unregistered and with no server. OnOwnThread gives Main and the
 * header-button test an STA thread of their own, and that thread must end within a minute.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using geo.basic.widget;
using Norrarix.Common;
using VelvaLin;
using Xunit;
using static FormDriver;

/// <summary>
/// The start: Program.Main up to its licence gate, the gate against the licence server stand-in
/// (stubs/LicenceServer, started on the port of RegisterManage's server setting), and the main
/// window that Main opens behind the gate.
/// </summary>
public class StartTests : IDisposable
{
    /// <summary>
    /// The test output folder, which holds webfont.ttf and the stubs folder.
    /// </summary>
    static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;
    /// <summary>
    /// register.dat holds a stored code; the constructor creates its folder so that the test can
    /// write the file.
    /// </summary>
    readonly string mRegisterFile = ProjectManage.GetInstance().getProgramConfigPath() + "\\register.dat";
    Process mServer;

    public StartTests()
    {
        TestEnvironment.Init();
        Directory.CreateDirectory(ProjectManage.GetInstance().getProgramConfigPath());
    }

    public void Dispose()
    {
        // File.Delete does nothing when the file is absent; the server is killed and awaited for
        // at most 5 s, so a hung process cannot hold up the run.
        File.Delete(mRegisterFile);
        if (mServer != null && !mServer.HasExited)
        {
            mServer.Kill();
            mServer.WaitForExit(5000);
        }
    }

    /// <summary>Runs body on a thread of its own, as Main runs on the program's, and fails when it does not end.</summary>
    static void OnOwnThread(Action body)
    {
        Exception error = null;
        Thread thread = new Thread(() =>
        {
            try { body(); }
            catch (Exception ex) { error = ex; }
        });
        // Windows Forms windows and dialogs need a single-threaded apartment.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        // If the thread is still running after 60 s, Main has passed the gate or a window never
        // closed.
        Assert.True(thread.Join(60000), "the thread did not end");
        // Rethrows the thread's exception with its original stack, so the test fails with the real
        // assertion.
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    [Fact]
    public void WrongCodeIsRefusedAndTheRegistrationDialogCannotBePassed()
    {
        RegisterManage register = RegisterManage.getInstance();
        List<string> prompts = new List<string>();
        // Each prompt is recorded as ok:text; the lock guards the list because the device-code
        // request reports later, which WaitFor below waits for.
        FormUINotify.MessageGetRegisterPrompt record = (ok, text) => { lock (prompts) prompts.Add(ok + ":" + text); };
        FormUINotify.getInstance().MessageGetRegisterPromptHandler += record;
        try
        {
            // No server: refused with the connection prompt.
            Assert.False(register.checkRegisterCode("ABCD-1234", true));
            // getString with the same default yields the very text the program shows, whatever
            // language is set.
            Assert.Equal("False:" + LanguageManage.getString("string_register_server_error", "无法连接注册服务器"), prompts.Last());

            // The script is served on the port of the configured server URL, so RegisterManage
            // reaches it with no change to its settings.
            int port = new Uri(register.getServerUrl()).Port;
            mServer = Serve(port, Path.Combine(Base, "stubs", "LicenceServer", "licence_server.py") + " " + port);
            // Now the server answers, and it refuses the code.
            Assert.False(register.checkRegisterCode("ABCD-1234", true));
            Assert.Equal("False:注册码无效：授权服务器未确认该设备", prompts.Last());
            // Nor is a code issued to this device (the dialog's "get code").
            register.autoGetRegisterCode(true);
            // The request for a code reports as the third prompt, and it is refused in the same
            // words.
            Assert.Equal("False:注册码无效：授权服务器未确认该设备", WaitFor(() => { lock (prompts) return prompts.Count == 3 ? prompts[2] : null; }));
            Assert.False(register.isRegistered());
            Assert.True(register.isRegOverDate());
        }
        finally
        {
            // Removed in finally so the handler does not outlive the test on the notify singleton.
            FormUINotify.getInstance().MessageGetRegisterPromptHandler -= record;
        }

        // A stored code does not pass either: the dialog shows the device, the stored code and the server's answer.
        File.WriteAllText(mRegisterFile, "STORED-CODE");
        bool passed = true;
        string[] shown = null;
        Drive(() => passed = register.succeed(), dlg =>
        {
            FormPanelProgramRegister panel = Find<FormPanelProgramRegister>(dlg);
            Label prompt = Field<Label>(panel, "labelPrompt");
            // Read before the click, while the label still shows the unregistered message.
            string unregistered = prompt.Text;
            Click(Field<GeoButton>(panel, "buttonRegister"));
            shown = new[] { Field<TextBox>(panel, "textBoxDeviceID").Text, Field<TextBox>(panel, "textBoxRegisterCode").Text, unregistered, prompt.Text };
            Click(Field<GeoCancelButton>(panel, "buttonCancel"));
        });
        Assert.False(passed);
        Assert.False(register.isRegistered());
        Assert.Equal(register.getDeviceID(), shown[0]);
        // The device ID is four groups of four uppercase hex digits.
        Assert.Matches("^[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}$", shown[0]);
        Assert.Equal("STORED-CODE", shown[1]);
        Assert.Equal("软件未注册，请将设备ID发给供应商获取注册码。", shown[2]);
        Assert.Equal("注册码无效：授权服务器未确认该设备", shown[3]);
    }

    [Fact]
    public void MainStartsPastTheFontStepAndEndsAtTheLicenceDialog()
    {
        string windir = Path.Combine(Path.GetTempPath(), "velvalin-windir-" + Guid.NewGuid().ToString("N"));
        // A temporary windir with an empty fonts folder receives the font that Main's font step
        // writes; the old value is restored in finally.
        Directory.CreateDirectory(Path.Combine(windir, "fonts"));
        string oldWindir = Environment.GetEnvironmentVariable("windir");
        Environment.SetEnvironmentVariable("windir", windir);
        try
        {
            // Past the gate Main would run the main window and not return: the thread would not end.
            OnOwnThread(() => Drive(() => typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null),
                dlg => Click(Field<GeoCancelButton>(Find<FormPanelProgramRegister>(dlg), "buttonCancel"))));
        }
        finally
        {
            Environment.SetEnvironmentVariable("windir", oldWindir);
            // Main's crash handlers (mail the report, restart) stay with the program, not with the test host.
            Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
                typeof(Program).GetMethod("Application_ThreadException", BindingFlags.Static | BindingFlags.NonPublic));
            AppDomain.CurrentDomain.UnhandledException -= (UnhandledExceptionEventHandler)Delegate.CreateDelegate(typeof(UnhandledExceptionEventHandler),
                typeof(Program).GetMethod("CurrentDomain_UnhandledException", BindingFlags.Static | BindingFlags.NonPublic));
        }

        // The file written to windir's fonts folder must match webfont.ttf byte for byte.
        Assert.Equal(File.ReadAllBytes(Path.Combine(Base, "webfont.ttf")), File.ReadAllBytes(Path.Combine(windir, "fonts", "AlibabaPuHuiTiH.ttf")));
        Directory.Delete(windir, true);
    }

    [Fact]
    public void MainWindowOpensMaximisedWithTheFourMenusAndTheProjectPage()
    {
        FromVelvaLinMain main = new FromVelvaLinMain();
        // Xvfb has no window manager to report the state of a shown window.
        Assert.Equal(FormBorderStyle.None, main.FormBorderStyle);
        Assert.Equal(FormWindowState.Maximized, main.WindowState);
        Assert.Equal(Screen.PrimaryScreen.WorkingArea, typeof(Form).GetProperty("MaximizedBounds", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main));
        main.Show();

        // Menus are read from panelMainMenu in control order, and the first one, the project menu,
        // starts CHECKED.
        GeoMainMenuButton[] menus = Field<Panel>(main, "panelMainMenu").Controls.OfType<GeoMainMenuButton>().ToArray();
        Assert.Equal(new[] { eMainMenuType.MENU_TYPE_MAIN_PROJECT, eMainMenuType.MENU_TYPE_MAIN_GNSS_STATIC, eMainMenuType.MENU_TYPE_MAIN_TOOLS, eMainMenuType.MENU_TYPE_MAIN_HELP },
            menus.Select(m => m.getMenuType()).ToArray());
        Assert.Equal(new[] { "项目管理", "基线解算", "工具", "帮助" }, menus.Select(m => m.Text));
        Assert.Equal(eButtonState.CHECKED, Field<eButtonState>(menus[0], "mButtonState"));

        FormPanelProjectMain page = Find<FormPanelProjectMain>(main);
        Assert.True(page.Visible);
        Assert.Equal(new[] { eMainMenuType.MENU_TYPE_PROJECT_NEW, eMainMenuType.MENU_TYPE_PROJECT_OPEN },
            All(page).OfType<GeoNavigationButton>().Select(b => b.getMenuType()).ToArray());
        FormPanelProjectList list = Find<FormPanelProjectList>(page);
        Assert.True(list.Visible);
        Assert.Equal("最近使用项目", Field<GeoImgTitileLabel>(list, "titileLabelProjectList").Text);
        // One PanelProjectItem for each entry of ProjectManage's project list.
        Assert.Equal(ProjectManage.GetInstance().getProjectList().Count, All(list).OfType<PanelProjectItem>().Count());
        main.Close();
    }

    [Fact]
    public void HelpDropDownListsItsFiveEntriesAndOpensRegisterAndAbout()
    {
        FromVelvaLinMain main = new FromVelvaLinMain();
        main.Show();
        // Last() is the fourth menu, help.
        GeoMainMenuButton help = Field<Panel>(main, "panelMainMenu").Controls.OfType<GeoMainMenuButton>().Last();
        // HELP ▸ entry: the drop-down opens with its five entries, and the entry is clicked.
        Action<eMainMenuType> pick = entry =>
        {
            // Press opens the drop-down, which is the one visible GeoDropDownMenuList.
            Press(help);
            GeoDropDownMenu[] entries = All(Application.OpenForms.OfType<GeoDropDownMenuList>().Single(f => f.Visible)).OfType<GeoDropDownMenu>().ToArray();
            Assert.Equal(new[] { eMainMenuType.MENU_TYPE_SOFTWARE_SETTING, eMainMenuType.MENU_TYPE_SOFTWARE_FEEKBACK, eMainMenuType.MENU_TYPE_SOFTWARE_REGISTER,
                eMainMenuType.MENU_TYPE_SOFTWARE_UPDATE, eMainMenuType.MENU_TYPE_SOFTWARE_ABOUT }, entries.Select(m => m.getMenuType()).ToArray());
            Click(entries.Single(m => m.getMenuType() == entry));
        };

        string deviceID = null;
        Drive(() => pick(eMainMenuType.MENU_TYPE_SOFTWARE_REGISTER), dlg =>
        {
            FormPanelProgramRegister panel = Find<FormPanelProgramRegister>(dlg);
            deviceID = Field<TextBox>(panel, "textBoxDeviceID").Text;
            Click(Field<GeoCancelButton>(panel, "buttonCancel"));
        });
        Assert.Equal(RegisterManage.getInstance().getDeviceID(), deviceID);
        // Clicking an entry must also close the drop-down.
        Assert.DoesNotContain(Application.OpenForms.OfType<GeoDropDownMenuList>(), f => f.Visible);

        string[] texts = null;
        Drive(() => pick(eMainMenuType.MENU_TYPE_SOFTWARE_ABOUT), dlg =>
        {
            FormPanelProgramAbout panel = Find<FormPanelProgramAbout>(dlg);
            texts = new[] { Field<Label>(panel, "labelAppName").Text, Field<Label>(panel, "labelVersion").Text };
            Click(Field<GeoButton>(panel, "buttonOK"));
        });
        Assert.Equal("VelvaLin", texts[0]);
        // The version label ends with V followed by the app version.
        Assert.EndsWith("V" + AppFinalUtil.getAppVersion(), texts[1]);
        main.Close();
    }

    [Fact]
    public void HeaderButtonsMinimiseMaximiseAndCloseAfterConfirming()
    {
        OnOwnThread(() =>
        {
            // Runs inside OnOwnThread because Application.Run below needs a message loop of its
            // own.
            FromVelvaLinMain main = new FromVelvaLinMain();
            // Before the window is shown: Xvfb has no window manager to report the state of a shown one.
            GeoIconButton change = Field<GeoIconButton>(main, "buttonChange");
            // The window starts maximised, so the first click restores it to Normal and changes
            // the button's text, and the second click maximises it again.
            Click(change);
            Assert.Equal(FormWindowState.Normal, main.WindowState);
            Assert.Equal("最大化", change.Text);
            Click(change);
            Assert.Equal(FormWindowState.Maximized, main.WindowState);
            Assert.Equal("还原", change.Text);
            Click(Field<GeoIconButton>(main, "buttonMin"));
            Assert.Equal(FormWindowState.Minimized, main.WindowState);

            // Close is clicked twice, from the running program: Cancel, then (next tick, so only
            // if the program still runs) OK, which must end Application.Run.
            Exception error = null;
            string question = null;
            bool confirmed = false;
            // A Windows Forms timer ticks on the UI thread inside Application.Run, so the close
            // dialogs can be driven while the loop runs.
            System.Windows.Forms.Timer tick = new System.Windows.Forms.Timer { Interval = 100 };
            tick.Tick += (s, e) =>
            {
                // Stopped at once so no tick comes during a dialog; the first branch restarts it
                // for the second close.
                tick.Stop();
                try
                {
                    // First tick, with question still null: Close is answered with Cancel and the
                    // dialog's text is kept.
                    if (question == null)
                    {
                        Drive(() => Click(Field<GeoIconButton>(main, "buttonClose")), dlg =>
                        {
                            question = dlg.Controls["labelText"].Text;
                            Click(Field<GeoCancelButton>(dlg, "ButtonCancle"));
                        });
                        tick.Start();
                    }
                    else
                    {
                        // On the second tick OK must close main and end Application.Run; if Cancel
                        // had already ended it, this tick never comes and confirmed stays false.
                        Drive(() => Click(Field<GeoIconButton>(main, "buttonClose")), dlg => { confirmed = true; Click(Field<GeoButton>(dlg, "ButtonOK")); });
                    }
                }
                catch (Exception ex)
                {
                    // The failure is kept and the loop is ended, so Application.Run returns and
                    // the error is rethrown after it.
                    error = ex;
                    Application.ExitThread();
                }
            };
            tick.Start();
            Application.Run(main);
            // Closes main in case OK did not dispose it.
            if (!main.IsDisposed) main.Close();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            Assert.Equal("确定退出软件？", question);
            Assert.True(confirmed, "Cancel ended the program");
        });
    }
}
