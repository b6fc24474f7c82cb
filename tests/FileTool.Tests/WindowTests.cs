/*
 * Covers the form's window features under an X display: opening folders in a file manager, the
 * browse entry, the drag-to-select screenshot window, the Alt+A and Ctrl+Alt+A hotkeys, focus
 * moves by arrow key and the tray menu. Keys and mouse moves go through xdotool so they reach the
 * windows as real input, and each step pumps the message loop before state is read from private
 * fields or OpenForms.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileTool;
using Xunit;

public class WindowTests
{
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    static extern bool UnregisterHotKey(IntPtr hWnd, int id);

    [Fact]
    public void OpenFolderButtonsStartExplorerWithTheFolder()
    {
        var f = new Folders();
        string log = f.Dir("explorer.log");
        // A shell script named explorer.exe, put first on PATH, appends the argument it is started
        // with to the log, one line per start.
        f.Write("bin/explorer.exe", "#!/bin/sh\necho \"$1\" >> " + log + "\n");
        System.Diagnostics.Process.Start("chmod", "+x " + f.Dir("bin/explorer.exe")).WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", f.Dir("bin") + ":" + path);
        try
        {
            using (var ui = new Ui())
            {
                ui.Get<ComboBox>("cmbyswj").Text = "old/";
                ui.Get<ComboBox>("cmbfblj").Text = f.Typed("pub");
                foreach (var button in new[] { "btndkwjj1", "btndkwjj2" }) ui.Click(button);
                Assert.True(Ui.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == 2));
                // The relative old/ is resolved against the startup folder, and the typed
                // backslash path comes back with forward slashes and a trailing slash.
                Assert.Equal(new[] { Application.StartupPath + "/old/", f.Dir("pub") + "/" }, File.ReadAllLines(log));
            }
        }
        finally { Environment.SetEnvironmentVariable("PATH", path); }
    }

    [Fact]
    public void BrowsePicksAFolderIntoTheBox()
    {
        Directory.CreateDirectory(Path.Combine(Application.StartupPath, "picked dir"));
        using (var ui = new Ui())
        {
            // With this private field set to picked dir, accepting the dialog unchanged yields
            // that folder, as the asserts below expect.
            typeof(frmFileCopy).GetField("oldyswj", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(ui.Form, "picked dir");
            var cmb = ui.Get<ComboBox>("cmbyswj");
            using (var timer = new Timer { Interval = 300 })
            {
                // Choosing the last item, the browse entry, opens a modal dialog; this timer runs
                // inside its loop and presses the accept button of every form but the main one.
                timer.Tick += (s, e) =>
                {
                    foreach (Form dlg in Application.OpenForms.Cast<Form>().Where(x => x != ui.Form).ToList())
                        dlg.AcceptButton.PerformClick();
                };
                timer.Start();
                cmb.SelectedIndex = cmb.Items.Count - 1;
            }
            Assert.Equal("picked dir/", cmb.Text);
            // The picked folder is shown in the box and also added at the top of the list.
            Assert.Equal("picked dir/", cmb.Items[0]);
        }
    }

    [Fact]
    public void ScreenshotCopiesTheDraggedRegion()
    {
        using (var ui = new Ui())
        {
            Clipboard.Clear();
            Assert.False(Clipboard.ContainsImage());
            ui.Click("btnjp");
            Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<ScreenShot>().Any()));
            // Gives the screenshot window time to show before xdotool input reaches it.
            Ui.Pump(500);
            foreach (var step in new[] { "mousemove 100 100", "mousedown 1", "mousemove 130 120", "mousemove 150 140", "mouseup 1" })
                Ui.Xdotool(step);
            Ui.Xdotool("key Return");
            Assert.True(Ui.WaitFor(() => !Application.OpenForms.OfType<ScreenShot>().Any()));
            // Mono's clipboard tells that it holds an image but does not hand the image back.
            Assert.True(Clipboard.ContainsImage());
        }
    }

    [Fact]
    public void ScreenshotFrameFollowsTheDragAndArrowsAndAClickAloneCopiesNothing()
    {
        var errors = new System.Collections.Generic.List<Exception>();
        // Exceptions thrown in event handlers go to ThreadException instead of failing the test,
        // so they are collected here and must be none at the end.
        System.Threading.ThreadExceptionEventHandler record = (s, e) => errors.Add(e.Exception);
        Application.ThreadException += record;
        try
        {
            using (var ui = new Ui())
            {
                Clipboard.Clear();
                ui.Click("btnjp");
                Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<ScreenShot>().Any()));
                var shot = Application.OpenForms.OfType<ScreenShot>().Single();
                Func<Rectangle> rect = () => (Rectangle)typeof(ScreenShot).GetField("Rect", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(shot);
                Ui.Pump(500);
                foreach (var step in new[] { "mousemove 200 200", "mousedown 1", "mousemove 150 150", "mousemove 180 170" })
                    Ui.Xdotool(step);
                // The frame spans the press point and the latest point, whatever the path between:
                // from 200,200 to 180,170 it starts at 180,170 and is 20 wide and 30 high.
                Assert.Equal(new Rectangle(180, 170, 20, 30), rect());
                Ui.Xdotool("mouseup 1");
                Ui.Xdotool("key Right");
                // After release, Right shifts the frame one pixel without resizing it.
                Assert.Equal(new Rectangle(181, 170, 20, 30), rect());
                // After a right click, a lone left click at 300,300 with no drag, then Return
                // closes the window with nothing copied.
                foreach (var step in new[] { "click 3", "mousemove 300 300", "click 1", "key Return" })
                    Ui.Xdotool(step);
                Assert.True(Ui.WaitFor(() => !Application.OpenForms.OfType<ScreenShot>().Any()));
                Assert.False(Clipboard.ContainsImage());
                Assert.Empty(errors);
            }
        }
        finally { Application.ThreadException -= record; }
    }

    [Fact]
    public void AltATogglesTheTrayAndTheTrayMenuRestores()
    {
        using (var ui = new Ui())
        {
            var icon = ui.Get<NotifyIcon>("notifyIcon1");
            // Each Alt+A flips between the hidden form with its tray icon shown and the visible
            // form with the icon hidden.
            Ui.Xdotool("key alt+a");
            Assert.True(Ui.WaitFor(() => !ui.Form.Visible));
            Assert.True(icon.Visible);
            Ui.Xdotool("key alt+a");
            Assert.True(Ui.WaitFor(() => ui.Form.Visible));
            Assert.False(icon.Visible);
            Ui.Xdotool("key alt+a");
            Assert.True(Ui.WaitFor(() => !ui.Form.Visible));
            // The tray menu item restores the hidden form to normal size before PerformClick
            // returns, so no waiting is needed.
            ui.Get<ContextMenuStrip>("cmsNotify").Items["tsmixs"].PerformClick();
            Assert.True(ui.Form.Visible);
            Assert.Equal(FormWindowState.Normal, ui.Form.WindowState);
            Assert.False(icon.Visible);
        }
    }

    [Fact]
    public void CtrlAltAOpensTheScreenshotAndEscapeClosesIt()
    {
        using (var ui = new Ui())
        {
            Ui.Xdotool("key ctrl+alt+a");
            Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<ScreenShot>().Any()));
            Ui.Pump(500);
            Ui.Xdotool("key Escape");
            Assert.True(Ui.WaitFor(() => !Application.OpenForms.OfType<ScreenShot>().Any()));
        }
    }

    [Fact]
    public void DownMovesToTheBoxBelow()
    {
        using (var ui = new Ui())
        {
            ui.Form.Activate();
            ui.Get<TextBox>("txtbhwjj").Focus();
            Ui.Xdotool("key Down");
            // Down in one box moves focus to the box laid out below it.
            Assert.True(ui.Get<TextBox>("txtbhkzm").Focused);
        }
    }

    [Fact]
    public void TrayExitClosesTheProgram()
    {
        using (var ui = new Ui())
        {
            // Read before exiting, while the window still exists, so the hotkeys can be released
            // against the window that registered them.
            IntPtr handle = ui.Form.Handle;
            ui.Get<ContextMenuStrip>("cmsNotify").Items["tsmitc"].PerformClick();
            Ui.Pump(300);
            // Mono's Application.Exit skips FormClosed, which releases the hotkeys; the program's
            // process ends there, but this one goes on to other tests, whatever this one's outcome.
            UnregisterHotKey(handle, 100);
            UnregisterHotKey(handle, 200);
            Assert.Empty(Application.OpenForms.Cast<Form>());
        }
    }
}
