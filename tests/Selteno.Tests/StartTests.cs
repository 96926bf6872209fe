/*
 * Starts FormMain on a UI thread through Ui.Run, against a database made by TestEnv.NewDatabase
 * and options written by TestEnv.WriteOptions, and checks its lists, the messages it shows and the
 * options it saves. The dialogs a start opens are answered by the handler given to Ui.Run, which
 * stands in for the user. Classes that write the shared options file join the "Options file"
 * collection, so they don't run in parallel with each other and the file is restored afterwards.
 * OptionTests uses its own temporary file instead.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selteno.Resources;
using Selteno.Util;
using Selteno.View;
using Xunit;

namespace Selteno.Tests
{
    /// <summary>
    /// The start: options in Res.AppFolder, the database, the main window's lists.
    /// </summary>
    [Collection("Options file")]
    public class StartTests
    {
        [Fact]
        public void MainWindowLoadsAgainstFreshDatabase()
        {
            // NewDatabase already sets Program.SeltenoConnString; the assertion below checks that
            // reading the options reaches the same connection.
            var database = TestEnv.NewDatabase();
            TestEnv.WriteOptions(database);
            var messages = Ui.Run(() =>
            {
                using (var form = new FormMain())
                {
                    // The form is registered as Program.MainForm before Show, as
                    // TestEnv.ShowMainForm does.
                    Program.MainForm = form;
                    form.Show();
                    Assert.Equal(DataUtil.GetEntitiesConnection(database).ConnectionString, Program.SeltenoConnString);
                    Assert.Equal("Wszystkie grupy", Ui.Get<ComboBox>(form, "cmbPersonGroup").Items[0].ToString());
                    Assert.Equal(EventUtil.EventPeriodFilterDict.Values, Ui.Get<ToolStripComboBox>(form, "cmbEventPeriod").Items.Cast<string>());
                    Assert.Equal(2, Ui.Get<ToolStripComboBox>(form, "cmbEventPeopleCodes").Items.Count);
                    // A connected database with no readers gives an empty list; a failed
                    // connection leaves it null, as below.
                    Assert.Empty(form.Readers);
                }
            });
            // An empty list means the start showed no message box and opened no other dialog.
            Assert.Empty(messages);
        }

        [Fact]
        public void FirstStartWritesDefaultOptions()
        {
            TestEnv.NewDatabase();
            // With no options file, the start must write defaults; whatever dialog it opens is
            // just closed.
            File.Delete(TestEnv.OptionFile);
            Ui.Run(() =>
            {
                using (var form = new FormMain())
                {
                    Program.MainForm = form;
                    form.Show();
                }
            }, DialogResult.OK, dialog => dialog.Close());
            // A separate instance reads the file back, so the check sees what was saved, not what
            // the form holds in memory.
            var options = new ApplicationOptions { OptionFilePath = TestEnv.OptionFile };
            options.Load();
            Assert.EndsWith(Res.DataFile, options.FindOption(AppUtil.AppOption.DatabasePath).Value);
        }

        [Fact]
        public void DatabaseWithoutSchemaShowsErrorAndOpensDatabaseOptions()
        {
            // GetTempFileName creates an empty file, so the path exists but holds no schema.
            var notSelteno = Path.GetTempFileName();
            TestEnv.WriteOptions(notSelteno);
            string page = null;
            var messages = Ui.Run(() =>
            {
                using (var form = new FormMain())
                {
                    Program.MainForm = form;
                    form.Show();
                    Assert.Null(form.Readers);
                }
            }, DialogResult.OK, dialog =>
            {
                // The options window is expected to open on the page it selects first; its name is
                // recorded before closing.
                page = Ui.Get<ListBox>(dialog, "lbPages").SelectedItem.ToString();
                dialog.Close();
            });
            Assert.Equal(new[] { Res.DatabaseNotConnected }, messages);
            Assert.Equal("Baza danych", page);
        }

        [Fact]
        public void ChangedDatabasePathInOptionsReconnects()
        {
            var good = TestEnv.NewDatabase();
            // The options point at an empty file, while the good database exists only as a path
            // the handler types in.
            TestEnv.WriteOptions(Path.GetTempFileName());
            Ui.Run(() =>
            {
                using (var form = new FormMain())
                {
                    Program.MainForm = form;
                    form.Show();
                    // Readers is set because pressing OK in the options dialog reconnects before
                    // Show returns.
                    Assert.NotNull(form.Readers);
                }
            }, DialogResult.OK, dialog =>
            {
                // The first text box on the visible page of pnOptions is taken as the database
                // path; this relies on the database page being shown first.
                var path = Ui.Get<Panel>(dialog, "pnOptions").Controls.Cast<Control>().First(p => p.Visible).Controls.OfType<TextBox>().First();
                path.Text = good;
                Ui.Click(dialog, "btOK");
            });
            var options = new ApplicationOptions { OptionFilePath = TestEnv.OptionFile };
            options.Load();
            // Pressing OK also saved the new path to the options file.
            Assert.Equal(good, options.FindOption(AppUtil.AppOption.DatabasePath).Value);
        }
    }

    [Collection("Options file")]
    public class OptionsAfterFailedStartTests
    {
        [Fact]
        public void GoodDatabaseInOptionsAfterCancelledStartLoadsListsAndStartsController()
        {
            var good = TestEnv.NewDatabase();
            // A reader is seeded so the reloaded list can be checked by name.
            Seed.Reader("Wejście");
            TestEnv.WriteOptions(Path.GetTempFileName());
            // Counts the dialogs: the start's options are closed, and the second one comes from
            // btOptions.
            var dialogs = 0;
            var messages = Ui.Run(() =>
            {
                using (var form = new FormMain())
                {
                    Program.MainForm = form;
                    form.Show();
                    Assert.Null(form.Readers);
                    // The click opens the options dialog modally and returns once the handler has
                    // pressed OK, so the lists are already loaded here.
                    Ui.Click(form, "btOptions");
                    Assert.Equal("Wejście", form.Readers.Single().ReaderName);
                    Assert.True(Program.MainController.Active);
                }
            }, DialogResult.OK, dialog =>
            {
                // The start's options are cancelled; "Opcje" then gets the good path.
                if (dialogs++ == 0) { dialog.Close(); return; }
                var pages = Ui.Get<ListBox>(dialog, "lbPages");
                // Here the database page is chosen by its title rather than being taken as the
                // page shown first.
                pages.SelectedItem = pages.Items.Cast<object>().First(i => i.ToString() == "Baza danych");
                var path = Ui.Get<Panel>(dialog, "pnOptions").Controls.Cast<Control>().First(p => p.Visible).Controls.OfType<TextBox>().First();
                path.Text = good;
                Ui.Click(dialog, "btOK");
            });
            // Only the failed start shows a message; the later reconnect shows none.
            Assert.Equal(new[] { Res.DatabaseNotConnected }, messages);
        }
    }

    public class OptionTests
    {
        [Fact]
        public void SavedOptionsAreReadBack()
        {
            // The name is unique, so Load throws because nothing has been saved yet.
            var path = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".xml");
            var options = new ApplicationOptions { OptionFilePath = path };
            Assert.Throws<FileNotFoundException>(() => options.Load());
            options.SetDefault();
            options.FindOption(AppUtil.AppOption.CheckEvents).Value = "False";
            options.FindOption(AppUtil.AppOption.ModbusWriteReadSleepTime).Value = "3";
            options.Save();

            var loaded = new ApplicationOptions { OptionFilePath = path };
            loaded.Load();
            Assert.False(loaded.FindOption(AppUtil.AppOption.CheckEvents).GetValueBool());
            // FormMain takes the pause from the child whose Index is the option's value.
            var sleepTime = loaded.FindOption(AppUtil.AppOption.ModbusWriteReadSleepTime);
            // "3" is not the pause itself: it matches the child whose Index is "3", and that
            // child's value prints "200".
            Assert.Equal("200", sleepTime.OptionList.First(x => x.Value.Index == sleepTime.Value).Value.ToString());
        }

        [Fact]
        public void DateOptionWithoutADateLeavesThePickersDate()
        {
            var option = new ApplicationOptions().AddOption(AppUtil.AppOption.Database, AppUtil.OptionType.OtString, "");
            using (var picker = new DateTimePicker())
            {
                // The date is captured first, so the check shows that an empty string option
                // leaves it unchanged.
                var shown = picker.Value;
                OptionSet.SetOptionControl(new Label(), picker, option);
                Assert.Equal(shown, picker.Value);
            }
        }
    }
}
