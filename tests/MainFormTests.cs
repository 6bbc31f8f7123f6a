/*
 * Tests that point the app's profile at a random temp folder through XDG_CONFIG_HOME, then check
 * the toolbar's effects on the grid tables and on the resx files under that folder and the shipped
 * Translations folder beside the test binary. xUnit builds a new instance for each test, so every
 * test starts with its own profile and a freshly shown form, and Dispose closes it and removes the
 * folder. Click queues answers for modal dialogs, and a WinForms timer applies them while the
 * clicked handler waits in ShowDialog. Find, Press, Pick and SaveAs reach controls by type and
 * text, and Tables, Modules and ReadResx give the values the assertions compare.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using BOSTranslator;
using Xunit;

// Drives the real main form through its toolbar, with the profile in a temp folder. Each answer
// given to Click handles the next modal dialog that opens while the button runs.
public class MainFormTests : IDisposable
{
    /// <summary>
    /// Source of truth for the copy checks; one test also creates and deletes a file here to make
    /// the folder look newer.
    /// </summary>
    static readonly string Shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Translations");
    readonly string profile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly string data;
    CMTranslatorMainForm form;

    public MainFormTests()
    {
        // Set before Start, so the form that Start creates sees this profile; the tests expect its
        // module copy at data.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", profile);
        data = Path.Combine(profile, "RenriLia", "BOSTranslator", "Translations");
        Start();
    }

    public void Dispose()
    {
        form.Close();
        Directory.Delete(profile, true);
    }

    void Start()
    {
        form = new CMTranslatorMainForm();
        form.Show();
    }

    /// <summary>
    /// Each answer is used once, in order, on the next modal form not seen before. PerformClick
    /// runs the handler synchronously, and a shown dialog's message loop keeps the timer ticking
    /// every 100 ms. The answered set stops an open dialog from taking a second answer on a later
    /// tick. For example, Click(button, SaveAs(zip), Press("OK")) fills in the save dialog first,
    /// then confirms the next modal dialog.
    /// </summary>
    void Click(string button, params Action<Form>[] answers)
    {
        var pending = new Queue<Action<Form>>(answers);
        var answered = new HashSet<Form>();
        Exception failure = null;
        using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (dialog.Modal && pending.Count > 0 && answered.Add(dialog))
                    {
                        try
                        {
                            pending.Dequeue()(dialog);
                        }
                        catch (Exception ex)
                        {
                            // Only the first failure is kept; Cancel closes the dialog so
                            // ShowDialog returns and the click can finish before the failure is
                            // rethrown.
                            failure = failure ?? ex;
                            dialog.DialogResult = DialogResult.Cancel;
                        }
                    }
                }
            };
            timer.Start();
            // button is the item's Name in the first ToolStrip found on the form.
            Find<ToolStrip>(form).Items[button].PerformClick();
        }
        if (failure != null)
        {
            throw failure;
        }
        // An answer left over means a dialog the test expected never opened.
        Assert.Empty(pending);
    }

    /// <summary>
    /// Walks the child controls depth first and returns the first T that passes match, or null if
    /// none does.
    /// </summary>
    static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
    {
        foreach (Control child in parent.Controls)
        {
            T found = child as T ?? Find(child, match);
            if (found != null && (match == null || match(found)))
            {
                return found;
            }
        }
        return null;
    }

    static Action<Form> Press(string text)
    {
        // Clicked after the timer's tick, which does not come again while a handler of it runs.
        return dialog => dialog.BeginInvoke(new Action(Find<Button>(dialog, b => b.Text == text).PerformClick));
    }

    /// <summary>
    /// Reports the offered culture names to offered, if given, before selecting. A culture missing
    /// from the list gives index -1, so nothing is selected when OK is pressed.
    /// </summary>
    static Action<Form> Pick(string culture, Action<IEnumerable<string>> offered = null)
    {
        return dialog =>
        {
            ListBox list = Find<ListBox>(dialog);
            var names = list.Items.Cast<CultureInfo>().Select(c => c.Name).ToList();
            offered?.Invoke(names);
            list.SelectedIndex = names.IndexOf(culture);
            Press("OK")(dialog);
        };
    }

    static Action<Form> SaveAs(string fileName)
    {
        return dialog =>
        {
            // The file-name box is found by its preset text "Translations.zip", then replaced with
            // the wanted path.
            Find<ComboBox>(dialog, c => c.Text == "Translations.zip").Text = fileName;
            Press("Save")(dialog);
        };
    }

    // The grid's table of each tab, by the tab's caption.
    Dictionary<string, DataTable> Tables()
    {
        // Expects each tab's first control to be a DataGridView bound to a DataTable; any other
        // layout makes the casts throw.
        return Find<TabControl>(form).TabPages.Cast<TabPage>().ToDictionary(t => t.Text, t => (DataTable)((DataGridView)t.Controls[0]).DataSource);
    }

    string TabNames()
    {
        // Sorted captions joined by commas, in the same form Modules returns, so the two can be
        // compared directly.
        return string.Join(",", Tables().Keys.OrderBy(n => n));
    }

    static string Modules(string folder = null)
    {
        // Module names are the subfolder names, sorted; with no argument the shipped folder is
        // listed.
        return string.Join(",", Directory.GetDirectories(folder ?? Shipped).Select(Path.GetFileName).OrderBy(n => n));
    }

    static Dictionary<string, ResXDataNode> ReadResx(string path)
    {
        using (var reader = new ResXResourceReader(path) { UseResXDataNodes = true })
        {
            // UseResXDataNodes keeps each entry's comment, which the save test checks.
            return reader.Cast<System.Collections.DictionaryEntry>().ToDictionary(e => (string)e.Key, e => (ResXDataNode)e.Value);
        }
    }

    static string Value(ResXDataNode node)
    {
        return (string)node.GetValue((System.ComponentModel.Design.ITypeResolutionService)null);
    }

    string CommonFile(string culture)
    {
        return Path.Combine(data, "Common", "Localization." + culture + ".resx");
    }

    [Fact]
    public void StartCopiesShippedModulesIntoProfile()
    {
        // Substring keeps the leading separator, so appending it to data gives the same relative
        // path inside the profile.
        foreach (string file in Directory.GetFiles(Shipped, "*", SearchOption.AllDirectories))
        {
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(data + file.Substring(Shipped.Length)));
        }
        Assert.Equal(Modules(), Modules(data));
    }

    [Fact]
    public void StartRebuildsProfileOnlyWhenShippedFolderIsNewer()
    {
        // An edit in the profile must survive a restart while the shipped folder is not newer.
        File.WriteAllText(CommonFile("de"), "changed");
        form.Close();
        Start();
        Assert.Equal("changed", File.ReadAllText(CommonFile("de")));

        // On Mono a folder's creation time is its status change time, which a new entry moves.
        Thread.Sleep(50);
        // Adding and removing an entry makes the shipped folder newer, so the restart must
        // overwrite the edited file with the shipped one.
        File.WriteAllText(Path.Combine(Shipped, "touch"), "");
        File.Delete(Path.Combine(Shipped, "touch"));
        form.Close();
        Start();
        Assert.Equal(File.ReadAllText(Path.Combine(Shipped, "Common", "Localization.de.resx")), File.ReadAllText(CommonFile("de")));
    }

    [Fact]
    public void LoadDefaultAsksAndRestoresShippedFiles()
    {
        File.WriteAllText(CommonFile("de"), "changed");
        // Answering No must leave the profile files untouched.
        Click("toolStripButtonLoadDefault", Press("No"));
        Assert.Equal("changed", File.ReadAllText(CommonFile("de")));

        Click("toolStripButtonAddLanguage", Pick("fr"));
        // Yes restores the shipped files and also drops the open tabs.
        Click("toolStripButtonLoadDefault", Press("Yes"));
        Assert.Equal(File.ReadAllText(Path.Combine(Shipped, "Common", "Localization.de.resx")), File.ReadAllText(CommonFile("de")));
        Assert.Empty(Tables());

        // The table is forgotten: the next load asks no question before the picker.
        Click("toolStripButtonLoadSupported", Pick("de"));
        Assert.Equal(Modules(), TabNames());
    }

    [Fact]
    public void NewLanguageAddsEmptyColumnToEveryModule()
    {
        // de is missing from the offer because every module already has it; en and the invariant
        // culture are never offered.
        Click("toolStripButtonAddLanguage", Pick("fr", offered =>
        {
            Assert.Contains("fr", offered);
            Assert.DoesNotContain("de", offered);
            Assert.DoesNotContain("en", offered);
            Assert.DoesNotContain("", offered);
        }));

        Assert.Equal(Modules(), TabNames());
        foreach (DataTable table in Tables().Values)
        {
            // Column order is key, comment, English, then each added language.
            Assert.Equal(new[] { "index", "comment", "en", "fr" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.All(table.Rows.Cast<DataRow>(), row => Assert.Equal(DBNull.Value, row["fr"]));
        }
        DataTable common = Tables()["Common"];
        Assert.Equal("Save", common.Rows.Find("Save")["en"]);
        Assert.Equal("Toolbar button", common.Rows.Find("Save")["comment"]);
    }

    [Fact]
    public void EditLanguageShowsSavedStringsAndLeavesMissingKeysEmpty()
    {
        using (var writer = new ResXResourceWriter(CommonFile("de")))
        {
            writer.AddResource("Open", "Öffnen");
        }

        // Only de is offered, since only de exists in every module folder.
        Click("toolStripButtonLoadSupported", Pick("de", offered => Assert.Equal(new[] { "de" }, offered)));

        Assert.Equal(Modules(), TabNames());
        DataTable common = Tables()["Common"];
        Assert.Equal("Öffnen", common.Rows.Find("Open")["de"]);
        Assert.Equal(DBNull.Value, common.Rows.Find("Save")["de"]);
        DataTable reports = Tables()["Reports"];
        Assert.Equal("Monatsbericht", reports.Rows.Find("Title")["de"]);
    }

    [Fact]
    public void SaveWritesEveryLanguageColumnOfEveryModule()
    {
        // With no table open, Export writes no fr file.
        Click("toolStripButtonExport");
        Assert.False(File.Exists(CommonFile("fr")));

        Click("toolStripButtonAddLanguage", Pick("fr"));
        DataTable common = Tables()["Common"];
        common.Rows.Find("Save")["fr"] = "Enregistrer";
        // A row added in the grid holds DBNull in every cell but its key.
        common.Rows.Add("Exit");
        Click("toolStripButtonExport");

        Dictionary<string, ResXDataNode> saved = ReadResx(CommonFile("fr"));
        Assert.Equal("Enregistrer", Value(saved["Save"]));
        Assert.Equal("Toolbar button", saved["Save"].Comment);
        // The Open row's fr cell was left empty, yet "Open" is saved; the added Exit row saves an
        // empty string.
        Assert.Equal("Open", Value(saved["Open"]));
        Assert.Equal("", Value(saved["Exit"]));
        // Reports gets its own fr file holding exactly its own keys.
        Assert.Equal(new[] { "Print", "Title" }, ReadResx(Path.Combine(data, "Reports", "Localization.fr.resx")).Keys.OrderBy(k => k));
    }

    [Fact]
    public void CancelKeepsTheTabs()
    {
        // Cancel on an empty form leaves it empty, and on a built form keeps the very same
        // DataTable instances.
        Click("toolStripButtonLoadSupported", Press("Cancel"));
        Assert.Empty(Tables());

        Click("toolStripButtonAddLanguage", Pick("fr"));
        var built = Tables();
        Click("toolStripButtonLoadSupported", Press("Cancel"));
        Assert.Equal(built, Tables());
    }

    [Fact]
    public void SaveAndSendTwiceReplacesTheArchive()
    {
        string zip = Path.Combine(profile, "out.zip");
        Click("toolStripButtonAddLanguage", Pick("fr"));
        DataTable common = Tables()["Common"];
        common.Rows.Find("Save")["fr"] = "Enregistrer";
        Click("toolStripButtonSend", SaveAs(zip));
        common.Rows.Find("Save")["fr"] = "Sauver";
        // Sending to the same path again opens one more modal dialog after the save dialog, which
        // is answered with OK.
        Click("toolStripButtonSend", SaveAs(zip), Press("OK"));

        using (ZipArchive archive = ZipFile.OpenRead(zip))
        {
            // Each module is expected in the archive with its English, de and fr files;
            // backslashes are normalised before comparing.
            var expected = Modules().Split(',')
                .SelectMany(m => new[] { "", ".de", ".fr" }.Select(c => m + "/Localization" + c + ".resx"));
            Assert.Equal(expected.OrderBy(n => n), archive.Entries.Select(e => e.FullName.Replace('\\', '/')).OrderBy(n => n));
            using (var reader = new StreamReader(archive.GetEntry("Common/Localization.fr.resx").Open()))
            {
                Assert.Contains("Sauver", reader.ReadToEnd());
            }
        }
    }
}
