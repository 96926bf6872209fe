/*
 * Shared helpers for the screens: modal message boxes captioned with the product name, exception
 * text for display, CSV export of a list view, and mail through the configured SMTP server. It
 * also holds the option keys and display names from which ApplicationOptions builds its tree and
 * XML file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Selteno.Resources;

namespace Selteno.Util
{
    public static class AppUtil
    {
        #region Messages

        public static void ShowError(string message)
        {
            MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarning(string message)
        {
            MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowInfo(string message)
        {
            MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// With only Yes and No buttons, the result is DialogResult.Yes or DialogResult.No.
        /// </summary>
        public static DialogResult ShowConfirm(string message)
        {
            return MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// The message of the exception and of each inner one, then the stack trace.
        /// </summary>
        public static string GetExceptionMessage(Exception e)
        {
            // Walks the InnerException chain outermost first: "A" wrapping "B" gives
            // "A\r\nB\r\n\r\n" and then the stack trace.
            var message = new StringBuilder();
            for (var ex = e; ex != null; ex = ex.InnerException)
                message.Append(ex.Message).Append("\r\n");
            // Only the outermost stack trace is added; a null e throws here.
            return message.Append("\r\n").Append(e.StackTrace).ToString();
        }

        #endregion Messages

        #region Files and e-mail

        /// <summary>
        /// Writes the columns and rows of the list, as shown, to the file chosen in a save dialog
        /// opened at the given folder and name. A failed write throws IOException.
        /// </summary>
        public static void ExportToCsv(ObjectListView listView, string filter, string folderName, string fileName)
        {
            // CreateDirectory does nothing if the folder exists and otherwise makes it, so the
            // dialog can open there.
            Directory.CreateDirectory(folderName);
            using (var dialog = new SaveFileDialog { Filter = filter, InitialDirectory = folderName, FileName = fileName })
            {
                // Any result but OK, such as Cancel, writes nothing.
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;

                var separator = Res.Semicolon.ToString();
                // The header line holds the column texts joined by Res.Semicolon, then each item
                // gives one line of its subitem texts in order.
                var lines = new List<string> { string.Join(separator, listView.Columns.Cast<ColumnHeader>().Select(c => c.Text)) };
                lines.AddRange(listView.Items.Cast<ListViewItem>()
                    .Select(item => string.Join(separator, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                // Writes UTF-8 with a byte order mark; an existing file is replaced.
                File.WriteAllLines(dialog.FileName, lines, Encoding.UTF8);
            }
        }

        /// <summary>
        /// Sends through the SMTP server of the config file (system.net/mailSettings) with the
        /// sender's address and password as credentials.
        /// </summary>
        public static void SendEmail(string from, string password, string to, string subject, string body)
        {
            // Every failure is caught and shown as an error box, so callers get no exception and
            // cannot tell whether the mail went.
            try
            {
                using (var client = new SmtpClient { Credentials = new NetworkCredential(from, password) })
                using (var message = new MailMessage(from, to, subject, body))
                {
                    client.Send(message);
                }
            }
            catch (Exception)
            {
                ShowError(Res.EmailSendFailed);
            }
        }

        public static string GetHelpPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        #endregion Files and e-mail

        #region Strings

        /// <summary>
        /// Left("abcdef", 3) is "abc"; a value no longer than length is returned as is, and a null
        /// value or a negative length throws.
        /// </summary>
        public static string Left(string value, int length)
        {
            return value.Length > length ? value.Substring(0, length) : value;
        }

        /// <summary>
        /// An extension method, unlike Left: "abcdef".Right(2) is "ef".
        /// </summary>
        public static string Right(this string value, int length)
        {
            return value.Length > length ? value.Substring(value.Length - length) : value;
        }

        #endregion Strings

        #region Options

        /// <summary>
        /// Node kinds of the option tree: ApplicationOptions gives OtPage nodes children and an
        /// empty value, and an OtList node the index of its chosen child.
        /// </summary>
        public enum OptionType
        {
            OtPage,
            OtString,
            OtPassword,
            OtBool,
            OtList
        }

        /// <summary>
        /// Member names are also the Name attributes of the options XML, parsed back with
        /// Enum.TryParse, so a renamed member loses its saved value on load.
        /// </summary>
        public enum AppOption
        {
            Database,
            DatabasePath,
            Readers,
            /// <summary>
            /// Its five children follow, named in AppOptionDict by the pause in ms that each one
            /// offers.
            /// </summary>
            ModbusWriteReadSleepTime,
            WriteReadSleepTime20,
            WriteReadSleepTime50,
            WriteReadSleepTime100,
            WriteReadSleepTime200,
            WriteReadSleepTime500,
            /// <summary>
            /// SetDefault gives these three bool defaults: true, true and false.
            /// </summary>
            CheckConnectedReaders,
            CheckEvents,
            AutoLoadEvents,
            Email,
            AutoSendEmail,
            EmailFromAddress,
            EmailFromPassword
        }

        /// <summary>
        /// Display names; the children of the list option show their values in ms.
        /// </summary>
        public static readonly Dictionary<AppOption, string> AppOptionDict = new Dictionary<AppOption, string>
        {
            { AppOption.Database, "Baza danych" },
            { AppOption.DatabasePath, "Plik bazy danych:" },
            { AppOption.Readers, "Urządzenia" },
            { AppOption.ModbusWriteReadSleepTime, "Czas oczekiwania na odpowiedź urządzenia (ms):" },
            { AppOption.WriteReadSleepTime20, "20" },
            { AppOption.WriteReadSleepTime50, "50" },
            { AppOption.WriteReadSleepTime100, "100" },
            { AppOption.WriteReadSleepTime200, "200" },
            { AppOption.WriteReadSleepTime500, "500" },
            { AppOption.CheckConnectedReaders, "Sprawdzaj podłączone urządzenia" },
            { AppOption.CheckEvents, "Odczytuj zdarzenia z urządzeń" },
            { AppOption.AutoLoadEvents, "Odczyt online zdarzeń" },
            { AppOption.Email, "Poczta e-mail" },
            { AppOption.AutoSendEmail, "Wysyłaj powiadomienia o zdarzeniach" },
            { AppOption.EmailFromAddress, "Adres nadawcy:" },
            { AppOption.EmailFromPassword, "Hasło nadawcy:" }
        };

        #endregion Options
    }
}
