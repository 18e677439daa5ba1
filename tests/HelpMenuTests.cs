/*
 * Drives the Help menu's feedback and update-check features end to end against local processes: a
 * mail server on port 25 and a Python HTTP server on port 2032. The constructor prepares the
 * machine, ServeUpdate builds a fresh update site and starts its server, and Dispose kills
 * whatever server the last test left running. Only one server is tracked at a time in mServer. The
 * UI helpers find visible forms and cross into their threads with Invoke. The update tests also
 * read and call private members of UpdateManage through reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using geo.basic.widget;
using Norrarix.Common;
using Norrarix.Software;
using VelvaLin;
using Xunit;
using static FormDriver;

/// <summary>
/// HELP ▸ feedback and check for update against the stand-ins in stubs/: MailServer (SMTP on port
/// 25) and UpdateServer (served by python3 -m http.server on port 2032), both on 127.0.0.1. The
/// setup points the server names the code uses at 127.0.0.1 in /etc/hosts and lets Mono trust the
/// mail stand-in's certificate (cert-sync --user); both steps change nothing when already done.
/// </summary>
public class HelpMenuTests : IDisposable
{
    static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;
    static readonly string Stubs = Path.Combine(Base, "stubs");
    readonly string mWww = Path.Combine(Base, "update-www");
    /// <summary>
    /// The single running server process; StartServer overwrites it and StopServer ends it.
    /// </summary>
    Process mServer;

    public HelpMenuTests()
    {
        TestEnvironment.Init();
        string hosts = File.ReadAllText("/etc/hosts");
        foreach (string name in new[] { "smtp.exmail.qq.com", "update-server.example", "cors.updates.example" })
        {
            // Each line is split into space- or tab-separated tokens and matched exactly, so a
            // name is appended only when no line already lists it, and repeated runs leave the
            // file unchanged.
            if (!hosts.Split('\n').Any(line => line.Split(' ', '\t').Contains(name)))
                File.AppendAllText("/etc/hosts", "\n127.0.0.1 " + name + "\n");
        }
        // Waiting for exit ensures the certificate is in the user store before any test tries to
        // send mail.
        Run("cert-sync", "--user " + Path.Combine(Stubs, "MailServer", "cert.pem")).WaitForExit();
    }

    public void Dispose()
    {
        StopServer();
    }

    void StopServer()
    {
        if (mServer != null && !mServer.HasExited)
        {
            mServer.Kill();
            // The wait is capped at 5000 ms so that disposal cannot hang on a process that ignores
            // the kill.
            mServer.WaitForExit(5000);
        }
    }

    void StartServer(int port, string args)
    {
        mServer = Serve(port, args);
    }

    static T OpenForm<T>() where T : Form
    {
        // Only forms with a created handle that are still visible count, so a closed or hidden
        // form from an earlier step is skipped.
        return Application.OpenForms.Cast<Form>().OfType<T>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
    }

    /// <summary>Text of the message box the update check shows on its own thread; OK closes it.</summary>
    static string AnswerMessageBox()
    {
        GeoMessageBoxForm box = WaitFor(() => OpenForm<GeoMessageBoxForm>());
        // The label is read through Invoke so that the access runs on the box's own UI thread.
        string text = (string)box.Invoke(new Func<string>(() => box.Controls["labelText"].Text));
        // Setting DialogResult on a form shown as a dialog closes it, just as pressing OK would.
        box.Invoke(new Action(() => box.DialogResult = DialogResult.OK));
        // Waiting until the box is hidden or disposed keeps the next AnswerMessageBox from finding
        // this same box again.
        WaitFor(() => !box.Visible || box.IsDisposed);
        return text;
    }

    static void WaitCheckFinished()
    {
        FieldInfo checking = typeof(UpdateManage).GetField("bChecking", BindingFlags.Instance | BindingFlags.NonPublic);
        // Polls the private bChecking flag until it is false, so the next step starts only after
        // the current check has ended.
        WaitFor(() => !(bool)checking.GetValue(UpdateManage.GetInstance()));
    }

    void ServeUpdate(string versionName)
    {
        // The site is rebuilt from scratch on every call, so files altered by an earlier test,
        // such as the overwritten archive, do not survive.
        if (Directory.Exists(mWww)) Directory.Delete(mWww, true);
        Directory.CreateDirectory(Path.Combine(mWww, "VelvaLin"));
        foreach (string file in Directory.GetFiles(Path.Combine(Stubs, "UpdateServer", "VelvaLin")))
            File.Copy(file, Path.Combine(mWww, "VelvaLin", Path.GetFileName(file)));
        string xml = Path.Combine(mWww, "VelvaLin", "version.xml");
        // Rewrites the copied version.xml with the requested version; passing the same string, as
        // the download test does, leaves it as copied.
        File.WriteAllText(xml, File.ReadAllText(xml).Replace("2.0.991231.235959", versionName));
        using (ZipArchive zip = ZipFile.Open(Path.Combine(mWww, "VelvaLin", "VelvaLin_update.zip"), ZipArchiveMode.Create))
        {
            byte[] data = new byte[200000];
            // A fixed seed gives the same 200000 bytes on every run, and random bytes barely
            // compress, so the download is large enough to produce several progress reports.
            new Random(1).NextBytes(data);
            using (Stream s = zip.CreateEntry("data.bin").Open()) s.Write(data, 0, data.Length);
        }
        StartServer(2032, "-m http.server 2032 --bind 127.0.0.1 --directory " + mWww);
    }

    [Fact]
    public void FeedbackIsMailedWithItsFileAndTheResultIsShown()
    {
        string box = Path.Combine(Base, "mailbox");
        if (Directory.Exists(box)) Directory.Delete(box, true);
        Directory.CreateDirectory(box);
        string file = Path.Combine(Base, "feedback-note.txt");
        File.WriteAllText(file, "note");

        FormPanelProgramFeedback panel = new FormPanelProgramFeedback();
        panel.Show();
        Label prompt = Field<Label>(panel, "labelPrompt");
        // Returns null while the prompt still shows the sending text, so only the prompt that
        // replaces it counts as the outcome.
        Func<string> result = () => prompt.Text == LanguageManage.getString("string_feedback_sending") ? null : prompt.Text;
        Field<TextBox>(panel, "textBoxContent").Text = "基线解算失败";
        Field<TextBox>(panel, "textBoxFile").Text = file;

        // No mail server yet: the send fails, says so, and keeps the text for another try.
        Click(Field<GeoButton>(panel, "buttonSend"));
        // Nothing listens on port 25 at this point, so this first attempt must fail.
        Assert.Equal(LanguageManage.getString("string_feedback_send_failed"), WaitFor(result));
        Assert.Equal("基线解算失败", Field<TextBox>(panel, "textBoxContent").Text);

        string mail = Path.Combine(Stubs, "MailServer");
        StartServer(25, StringFunction.format("{0}/smtp_server.py 25 {0}/cert.pem {0}/key.pem {1}", mail, box));
        Click(Field<GeoButton>(panel, "buttonSend"));
        Assert.Equal(LanguageManage.getString("string_feedback_send_succeed"), WaitFor(result));
        // A successful send clears the content box, whereas the failed send above kept it.
        Assert.Equal("", Field<TextBox>(panel, "textBoxContent").Text);
        panel.Close();

        // Single requires exactly one stored message, which also shows that the failed attempt
        // delivered nothing.
        string message = File.ReadAllText(Directory.GetFiles(box).Single());
        Assert.Contains("X-Rcpt-To: <feedback@mailer.example>", message);
        Assert.Contains("feedback-note.txt", message);
        // The content is expected in quoted-printable form: each GB2312 byte is written as '='
        // followed by two upper-case hex digits.
        Assert.Contains(string.Concat(Encoding.GetEncoding("GB2312").GetBytes("基线解算失败").Select(b => "=" + b.ToString("X2"))), message);
        // The attached file's contents are expected as Base64 text.
        Assert.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("note")), message);
    }

    [Fact]
    public void NewerVersionIsOfferedWithItsLogDownloadedUnpackedAndRestartWritesUpdateBat()
    {
        // Removes the outputs of earlier runs so that the file checks below can only pass on what
        // this run produced.
        foreach (string dir in new[] { "Installation", ".update" })
            if (Directory.Exists(Path.Combine(Base, dir))) Directory.Delete(Path.Combine(Base, dir), true);
        File.Delete(Path.Combine(Base, "update.bat"));
        ServeUpdate("2.0.991231.235959");
        List<int> progress = new List<int>();
        // A successful report records its percentage, and a failed one records -1, so the last
        // entry shows the outcome of a download.
        FormUINotify.MessageUpdateProgressPrompt record = (ok, n) => { lock (progress) progress.Add(ok ? n : -1); };
        FormUINotify.getInstance().MessageUpdateProgressPromptHandler += record;
        try
        {
            UpdateManage.GetInstance().checkUpdate(false);
            FormPanelProgramUpdate panel = WaitFor(() => OpenForm<FormPanelProgramUpdate>());
            // Both texts are read in one Invoke on the panel's thread.
            string[] texts = (string[])panel.Invoke(new Func<string[]>(() => new[] { Field<Label>(panel, "labelVersion").Text, Field<TextBox>(panel, "textBoxLog").Text }));
            Assert.Contains("2.0.991231.235959", texts[0]);
            Assert.Contains("V2.0.991231", texts[1]);

            panel.Invoke(new Action(() => Click(Field<GeoButton>(panel, "buttonUpdate"))));
            Assert.Equal(LanguageManage.getString("string_download_succeed"), AnswerMessageBox());
            WaitFor(() => File.Exists(Path.Combine(Base, "update.bat")));
            WaitCheckFinished();
        }
        finally
        {
            FormUINotify.getInstance().MessageUpdateProgressPromptHandler -= record;
            // Clears the static package path that the update sets, so it does not carry into later
            // tests.
            Program.strAppNewZipFile = "";
        }

        // The reports must start at 0, end at 100, number more than three and never decrease;
        // comparing the list with its sorted copy checks that they never decrease.
        Assert.Equal(0, progress.First());
        Assert.Equal(100, progress.Last());
        Assert.True(progress.Count > 3);
        Assert.Equal(progress.OrderBy(n => n), progress);
        // The archive is kept in Installation and its entry is unpacked there at full size and
        // also into .update.
        Assert.True(File.Exists(Path.Combine(Base, "Installation", "VelvaLin_update.zip")));
        Assert.Equal(200000, new FileInfo(Path.Combine(Base, "Installation", "data.bin")).Length);
        Assert.True(File.Exists(Path.Combine(Base, ".update", "data.bin")));
        string bat = File.ReadAllText(Path.Combine(Base, "update.bat"));
        // The script copies .update over the application folder and then starts the program again.
        Assert.Contains("xcopy .\\.update . /s /e /y /c /h /r", bat);
        Assert.Contains("start \"\" \"VelvaLin.exe\"", bat);

        // Downloading again, with the first download's files in Installation, succeeds too; a
        // package that is no zip archive is reported as failed.
        string url = "http://update-server.example:2032/VelvaLin/VelvaLin_update.zip";
        string package = Path.Combine(Base, "Installation") + "\\VelvaLin_update.zip";
        progress.Clear();
        FormUINotify.getInstance().MessageUpdateProgressPromptHandler += record;
        try
        {
            UpdateManage.GetInstance().DownloadUrlFile(url, package);
            Assert.Equal(100, progress.Last());
            // Served as plain text, the file can no longer be opened as a zip archive, so the next
            // download must end with a failure report.
            File.WriteAllText(Path.Combine(mWww, "VelvaLin", "VelvaLin_update.zip"), "no archive");
            UpdateManage.GetInstance().DownloadUrlFile(url, package);
            Assert.Equal(-1, progress.Last());
        }
        finally
        {
            FormUINotify.getInstance().MessageUpdateProgressPromptHandler -= record;
        }
    }

    [Fact]
    public void CheckSaysWhenTheVersionIsLatestOrTheServerIsUnreachable()
    {
        // This served version must not count as newer than the running build, so the check reports
        // that it is already the latest.
        ServeUpdate("2.0.210101.000000");
        UpdateManage.GetInstance().checkUpdate(false);
        Assert.Equal(LanguageManage.getString("string_already_new_version"), AnswerMessageBox());
        WaitCheckFinished();

        // With the server stopped, the same check cannot connect and must report that instead.
        StopServer();
        UpdateManage.GetInstance().checkUpdate(false);
        Assert.Equal(LanguageManage.getString("string_connect_server_failed"), AnswerMessageBox());
        WaitCheckFinished();
    }

    [Fact]
    public void VersionIsNewerOnlyWhenTheFirstDifferingPartIsGreater()
    {
        MethodInfo latest = typeof(UpdateManage).GetMethod("isVersionLatest", BindingFlags.Instance | BindingFlags.NonPublic);
        // Calls the private isVersionLatest method with the current version first and the server's
        // version second.
        Func<string, string, bool> newer = (cur, server) => (bool)latest.Invoke(UpdateManage.GetInstance(), new object[] { cur, server });
        Assert.True(newer("2.0.210101.120000", "2.0.210102.000000"));
        Assert.True(newer("2.0.210101.120000", "2.0.20210102.000000"));
        Assert.True(newer("2.0.210101.120000", "2.0.210101.120001"));
        // The second part differs, 1 against 0, so the larger later parts of the current version
        // do not matter.
        Assert.True(newer("2.0.991231.235959", "2.1.0.0"));
        Assert.True(newer("2.9.991231.235959", "3.0.0.0"));
        Assert.False(newer("2.0.210101.120000", "2.0.210101.120000"));
        Assert.False(newer("2.0.210102.000000", "2.0.20210101.235959"));
        Assert.False(newer("2.1.0.0", "2.0.991231.235959"));
        Assert.False(newer("3.0.0.0", "2.9.991231.235959"));
    }
}
