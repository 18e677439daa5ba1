using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using geo.basic.widget;
using VelvaLin;

/// <summary>
/// Works the program's windows as a user would: finds panels and fields, clicks buttons, and
/// answers the modal dialogs (GeoSemiDialogForm/GeoBaseForm, GeoMessageBox) from inside their
/// message loop.
/// </summary>
static class FormDriver
{
    /// <summary>
    /// Calls open, which shows a modal dialog, and runs step on that dialog once it is up. The step
    /// must end the dialog (OK or Cancel); a dialog left open, or an exception, closes it and fails.
    /// </summary>
    public static void Drive(Action open, Action<Form> step)
    {
        Exception error = null;
        Form handled = null;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => (f is GeoBaseForm || f is GeoMessageBoxForm) && f.Visible);
            if (dlg == null) return;
            if (dlg == handled)
            {
                timer.Stop();
                error = error ?? new InvalidOperationException("the dialog stayed open");
                dlg.Close();
                return;
            }
            handled = dlg;
            try { step(dlg); }
            catch (Exception ex) { timer.Stop(); error = ex; dlg.Close(); }
        };
        timer.Start();
        try { open(); }
        finally { timer.Dispose(); }
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    public static T Find<T>(Control root) where T : Control
    {
        return All(root).OfType<T>().First();
    }

    public static IEnumerable<Control> All(Control root)
    {
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    /// <summary>A named private field of a panel, such as one of its edit boxes.</summary>
    public static T Field<T>(object owner, string name)
    {
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>A click on the face of a widget (GeoButton, PanelProjectItem): its inner panel gets it.</summary>
    public static void Click(Control widget)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(widget.Controls[0], new object[] { EventArgs.Empty });
    }

    /// <summary>Starts a program with its output drained.</summary>
    public static Process Run(string file, string args)
    {
        Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        p.OutputDataReceived += (s, e) => { };
        p.ErrorDataReceived += (s, e) => { };
        p.BeginOutputReadLine();
        p.BeginErrorReadLine();
        return p;
    }

    /// <summary>Starts a stand-in server (python3 args) and waits until it takes connections on 127.0.0.1:port.</summary>
    public static Process Serve(int port, string args)
    {
        Process server = Run("python3", args);
        WaitFor(() =>
        {
            try { new TcpClient("127.0.0.1", port).Close(); return true; }
            catch (SocketException) { return false; }
        });
        return server;
    }

    /// <summary>The first value other than default that get returns within a minute; the UI keeps running meanwhile.</summary>
    public static T WaitFor<T>(Func<T> get)
    {
        DateTime end = DateTime.Now.AddSeconds(60);
        while (DateTime.Now < end)
        {
            T value = default(T);
            try { value = get(); } catch (InvalidOperationException) { }
            if (!EqualityComparer<T>.Default.Equals(value, default(T))) return value;
            Application.DoEvents();
            System.Threading.Thread.Sleep(50);
        }
        throw new TimeoutException();
    }

    /// <summary>A left-button press on a widget that acts on mouse down (GeoMainMenuButton).</summary>
    public static void Press(Control widget)
    {
        typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(widget.Controls[0], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
    }

    /// <summary>
    /// Calls open, which shows the host's file dialog (Mono's own), and answers it with files.
    /// </summary>
    public static void AnswerFileDialog(Action open, params string[] files)
    {
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().FullName.EndsWith("DialogForm"));
            if (form == null) return;
            timer.Stop();
            // The user goes to the files' folder, picks them and opens them.
            object dialog = Field<object>(form, "owner");
            object view = Field<object>(dialog, "mwfFileView");
            view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, System.IO.Path.GetDirectoryName(files[0]) });
            Field<ComboBox>(dialog, "fileNameComboBox").Text = string.Join(" ", files.Select(f => "\"" + System.IO.Path.GetFileName(f) + "\""));
            Field<Button>(dialog, "openSaveButton").PerformClick();
        };
        timer.Start();
        try { open(); }
        finally { timer.Dispose(); }
    }
}
