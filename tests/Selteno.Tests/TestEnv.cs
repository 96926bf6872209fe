using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selteno.Resources;
using Selteno.Util;
using Selteno.View;
using Xunit;

namespace Selteno.Tests
{
    /// <summary>
    /// A fresh database made from the schema, joined to the program as FormMain joins it, and
    /// the program's reader controller.
    /// </summary>
    public static class TestEnv
    {
        public static readonly string RepoFolder = FindRepoFolder();

        /// <summary>
        /// In the test host's domain System.Web is loaded, and once Entity Framework has looked
        /// for ASP.NET, Mono's configuration system reads web.config; the program reads its
        /// App.config (mailSettings) through the client configuration system, as it does when
        /// it runs on its own.
        /// </summary>
        public static void UseClientConfiguration()
        {
            typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, Activator.CreateInstance(typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
        }

        public static string NewDatabase()
        {
            var path = Path.Combine(Path.GetTempPath(), "selteno-test-" + Guid.NewGuid().ToString("N") + ".sqlite");
            using (var connection = new SQLiteConnection("Data Source=" + path))
            {
                connection.Open();
                using (var command = new SQLiteCommand(File.ReadAllText(Path.Combine(RepoFolder, "src", "Data", "Selteno.sql")), connection))
                    command.ExecuteNonQuery();
            }
            Program.SeltenoConnString = DataUtil.GetEntitiesConnection(path).ConnectionString;
            // A controller that an earlier test started stops polling the ports.
            if (Program.MainController != null) Program.MainController.ControllerFlag = ReaderControllerFlag.Reset;
            Program.MainController = new ReaderController();
            return path;
        }

        public static readonly string OptionFile = Path.Combine(Res.AppFolder, Res.OptionFile);

        /// <summary>
        /// Options of the program pointing at the database, with the readers' checks off.
        /// </summary>
        public static ApplicationOptions WriteOptions(string databasePath, bool checkReaders = false)
        {
            var options = new ApplicationOptions { OptionFilePath = OptionFile };
            options.SetDefault();
            options.FindOption(AppUtil.AppOption.DatabasePath).Value = databasePath;
            options.FindOption(AppUtil.AppOption.CheckConnectedReaders).Value = checkReaders.ToString();
            options.FindOption(AppUtil.AppOption.CheckEvents).Value = checkReaders.ToString();
            options.Save();
            return options;
        }

        /// <summary>
        /// Shows the main window as the program starts it, on the database; call on the UI thread.
        /// </summary>
        public static FormMain ShowMainForm(string databasePath, bool checkReaders = false)
        {
            WriteOptions(databasePath, checkReaders);
            Program.MainForm = new FormMain();
            Program.MainForm.Show();
            return Program.MainForm;
        }

        private static string FindRepoFolder()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs")))
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            return folder;
        }
    }

    /// <summary>
    /// Keeps this machine's options file aside while the tests that write it run.
    /// </summary>
    [CollectionDefinition("Options file")]
    public class OptionsFileCollection : ICollectionFixture<OptionsFileFixture>
    {
    }

    public class OptionsFileFixture : IDisposable
    {
        private readonly string _saved = File.Exists(TestEnv.OptionFile) ? File.ReadAllText(TestEnv.OptionFile) : null;

        public void Dispose()
        {
            if (_saved != null) File.WriteAllText(TestEnv.OptionFile, _saved);
            else File.Delete(TestEnv.OptionFile);
        }
    }

    /// <summary>
    /// Runs form code on one UI thread and answers the dialogs it opens, as a user would.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Runs the action on an STA thread; each message box is answered with the result and
        /// its text collected; any other dialog is handed to onDialog, or else closed and its
        /// type name collected.
        /// </summary>
        public static List<string> Run(Action action, DialogResult answer = DialogResult.OK, Action<Form> onDialog = null)
        {
            var messages = new List<string>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { RunWithTimer(action, answer, onDialog, messages); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("UI thread did not finish");
            if (error != null)
                throw new Exception("UI thread failed", error);
            return messages;
        }

        private static void RunWithTimer(Action action, DialogResult answer, Action<Form> onDialog, List<string> messages)
        {
            var handled = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !handled.Contains(f)).ToList())
                {
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        handled.Add(form);
                        messages.Add((string)text.GetValue(form));
                        form.DialogResult = answer;
                    }
                    else
                    {
                        handled.Add(form);
                        try { (onDialog ?? (f => { messages.Add(f.GetType().Name + f.GetType().GetField("_errorMessage", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f)); f.Close(); }))(form); }
                        catch (Exception ex) { messages.Add(ex.ToString()); form.Close(); }
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>
        /// Pumps messages until the condition holds or the time is up.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>
        /// Answers a file dialog with the path.
        /// </summary>
        public static void ChooseFile(Form dialog, string path)
        {
            Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
        }

        /// <summary>
        /// Clicks the named button or menu item of the form.
        /// </summary>
        public static void Click(object form, string name)
        {
            var control = Get<object>(form, name);
            if (control is Button button) button.PerformClick();
            else ((ToolStripItem)control).PerformClick();
        }
    }
}
