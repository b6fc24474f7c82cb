/*
 * Runs the copy form end to end on temporary folder trees: a Ui shows a fresh form, Compared seeds
 * an old and a new tree and runs the comparison, and each test then presses a save, publish or
 * settings button and checks the grid, the files on disk and the exact message-box texts in the
 * order they appeared.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileTool;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Reads one grid column by its name, in display order; a cell whose Value is null throws here
    /// instead of giving an empty string.
    /// </summary>
    static string[] Rows(Ui ui, string column) =>
        ui.Get<DataGridView>("dgvwjlb").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();

    /// <summary>Old and new trees with one changed and one added file, compared by the form.</summary>
    static Folders Compared(Ui ui)
    {
        var f = new Folders();
        // Older by two days and two minutes and different in content, so it counts as changed;
        // added.txt exists only in the new tree, one level down.
        f.Write("old/changed.txt", "a", 2);
        f.Write("new/changed.txt", "b");
        f.Write("new/sub/added.txt", "c");
        ui.Get<ComboBox>("cmbyswj").Text = f.Typed("old");
        ui.Get<ComboBox>("cmbxgwj").Text = f.Typed("new");
        ui.Click("btnksdb");
        return f;
    }

    [Fact]
    public void StartWritesDefaultSettingsAndShowsThem()
    {
        using (var ui = new Ui())
        {
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "Default.xml")));
            Assert.Equal("cs|pdb|db|config|licx|user|csproj|orig", ui.Get<TextBox>("txtbhkzm").Text);
            Assert.Equal("浏览...", ui.Get<ComboBox>("cmbyswj").Items.Cast<object>().Last());
        }
    }

    [Fact]
    public void CompareListsChangedAndAddedFiles()
    {
        using (var ui = new Ui())
        {
            var f = Compared(ui);
            Assert.Equal(new[] { "changed.txt", "added.txt" }, Rows(ui, "colwjmc"));
            Assert.Equal(new[] { "修改", "新增" }, Rows(ui, "colzt"));
            Assert.Empty(ui.Boxes);
        }
    }

    [Fact]
    public void SaveToAutoFolderRecreatesItAndCopiesTheSelection()
    {
        using (var ui = new Ui())
        {
            var f = Compared(ui);
            // A leftover file in the target must be gone after the save, so the folder is replaced
            // rather than merged into.
            string stale = f.Write("发布自动/stale.txt", "x");
            ui.Get<ComboBox>("cmblslj").Text = f.Typed("发布自动");
            ui.Click("btnbclslj");
            Assert.Equal(new[] { "保存临时路径成功 共 2 项！" }, ui.Boxes);
            Assert.False(File.Exists(stale));
            Assert.Equal("b", File.ReadAllText(f.Dir("发布自动/changed.txt")));
            Assert.True(File.Exists(f.Dir("发布自动/sub/added.txt")));
            Assert.Equal(new[] { "成功", "成功" }, Rows(ui, "colzt"));

            // A new folder that does not exist makes the save report an error, leaves the earlier
            // source file as it was and leaves the button enabled.
            ui.Get<ComboBox>("cmbxgwj").Text = f.Typed("gone");
            ui.Click("btnbclslj");
            Assert.Equal("找不到新改文件！", ui.Boxes.Last());
            Assert.Equal("b", File.ReadAllText(f.Dir("new/changed.txt")));
            Assert.True(ui.Get<Button>("btnbclslj").Enabled);
        }
    }

    [Fact]
    public void PublishCopiesToThePublishAndOriginalFolders()
    {
        using (var ui = new Ui())
        {
            var f = Compared(ui);
            Directory.CreateDirectory(f.Dir("pub"));
            ui.Get<ComboBox>("cmbfblj").Text = f.Typed("pub");
            ui.Click("btnbcfblj");
            Assert.Equal(new[] { "保存发布路径成功 共 2 项！" }, ui.Boxes);
            Assert.Equal("b", File.ReadAllText(f.Dir("pub/changed.txt")));
            Assert.Equal("b", File.ReadAllText(f.Dir("old/changed.txt")));
            Assert.True(File.Exists(f.Dir("old/sub/added.txt")));
        }
    }

    [Fact]
    public void SavedSettingsAreLoadedAtTheNextStart()
    {
        using (var ui = new Ui())
        {
            ui.Get<ComboBox>("cmbfblj").Text = "pub/";
            ui.Get<TextBox>("txtbhwjm").Text = "bak|tmp";
            ui.Click("btnbcpz");
        }
        // freshSettings false keeps the Default.xml saved above, so its values are loaded into the
        // boxes.
        using (var ui = new Ui(freshSettings: false))
        {
            Assert.Equal("pub/", ui.Get<ComboBox>("cmbfblj").Text);
            Assert.Equal("bak|tmp", ui.Get<TextBox>("txtbhwjm").Text);
        }
    }
}
