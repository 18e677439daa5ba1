using System;
using System.Collections.Generic;
using System.Linq;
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
}
