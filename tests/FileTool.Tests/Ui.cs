/*
 * Drives the form as a user would: Ui shows it, reads its private controls by reflection, answers
 * message boxes from a timer while a click runs, and pumps the message loop so posted work
 * finishes before state is read; Folders builds throwaway trees whose paths the form accepts. Test
 * parallelization is turned off because the tests share open forms, the clipboard, Default.xml and
 * PATH.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FileTool;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives a frmFileCopy the way a user would: clicks, keys through xdotool, and message boxes.</summary>
public class Ui : IDisposable
{
    public readonly frmFileCopy Form;
    public readonly List<string> Boxes = new List<string>();
    public DialogResult Answer = DialogResult.OK;

    public Ui(bool freshSettings = true)
    {
        string xml = Path.Combine(Application.StartupPath, "Default.xml");
        // Deleting the settings file first makes the form start from its defaults and write them
        // anew.
        if (freshSettings && File.Exists(xml)) File.Delete(xml);
        Form = new frmFileCopy();
        Form.Show();
        Pump(300);
    }

    public T Get<T>(string name) =>
        (T)typeof(frmFileCopy).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

    /// <summary>Clicks a button, answering (and recording) any message box it opens.</summary>
    public void Click(string button) => WhileAnswering(() => Get<Button>(button).PerformClick());

    /// <summary>
    /// The Windows Forms timer ticks on the UI thread and keeps ticking inside the modal loop of a
    /// box opened by act, so each box's text is recorded in Boxes, given Answer and closed; the
    /// list copy is needed because closing changes OpenForms, and the finally stops answering boxes
    /// once act returns.
    /// </summary>
    public void WhileAnswering(Action act)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.GetType().FullName.Contains("MessageBox")) continue;
                Boxes.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                f.DialogResult = Answer;
                f.Close();
            }
        };
        timer.Start();
        try { act(); } finally { timer.Dispose(); }
    }

    public static void Pump(int ms)
    {
        var end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
    }

    public static bool WaitFor(Func<bool> done, int ms = 3000)
    {
        var end = DateTime.Now.AddMilliseconds(ms);
        while (!done() && DateTime.Now < end) Pump(50);
        // Checks once more so that a condition met right at the deadline still counts.
        return done();
    }

    public static void Xdotool(string args)
    {
        Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }).WaitForExit();
        Pump(300);
    }

    public void Dispose()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
        Form.Dispose();
        Pump(100);
    }
}

/// <summary>An original and a changed folder under /tmp, named the way the program takes absolute paths.</summary>
public class Folders
{
    /// <summary>
    /// Unique per instance so tests never see each other's files; with Root /tmp/filetool-x,
    /// Typed("old") gives \tmp\filetool-x\old\ with a leading and a trailing backslash.
    /// </summary>
    public readonly string Root = Path.Combine(Path.GetTempPath(), "filetool-" + Guid.NewGuid().ToString("N"));

    public string Dir(string name) => Path.Combine(Root, name);

    /// <summary>The program's form of an absolute folder: backslashes, starting with one.</summary>
    public string Typed(string name) => Dir(name).Replace('/', '\\') + "\\";

    public string Write(string name, string text, int daysOld = 0)
    {
        string path = Dir(name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        // daysOld 2 sets the time two days and two minutes back; 0 leaves it at now.
        File.SetLastWriteTime(path, DateTime.Now.AddDays(-daysOld).AddMinutes(-daysOld));
        return path;
    }
}
