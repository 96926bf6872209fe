/*
 * Static holder of Polish UI texts, format strings, file and folder names and numeric limits.
 * Paths are built once in static readonly fields from the shared application data folder;
 * everything else is a compile-time constant.
 */
using System.IO;
using System;

namespace Selteno.Resources
{
    public static class Res
    {
        // Filter dropdown menu
        public const string FilterApplyLabel = "Zastosuj";
        public const string FilterClearAllFiltersLabel = "Usuń filtr";
        public const string FilterFilteringLabel = "Filtr";
        public const string FilterSelectAllLabel = "Zaznacz wszystkie";
        /// <summary>
        /// Separate labels for null and empty values, so the filter list can tell the two cases
        /// apart.
        /// </summary>
        public const string FilterNullLabel = "[null]";
        public const string FilterEmptyLabel = "[pusty]";
        /// <summary>
        /// Both formats take a value in {0} and an item count in {1}; the singular and plural forms
        /// differ only in the Polish noun ending.
        /// </summary>
        public const string FilterFormatSingularLabel = "{0} ({1} element)";
        public const string FilterFormatPluralLabel = "{0} ({1} elementów)";

        // Common
        private const string CompanyName = "Northgate";
        private const string AppName = "Selteno";
        /// <summary>
        /// Combines the machine-wide CommonApplicationData folder with company and app subfolders,
        /// e.g. C:\ProgramData\&lt;company&gt;\Selteno on a typical Windows install; computed once
        /// during type initialization.
        /// </summary>
        public static readonly string AppFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), CompanyName, AppName);
        /// <summary>
        /// Appends a backslash subfolder by string concatenation instead of Path.Combine, so this
        /// path uses Windows separators; FileFolder and both log files are built the same way.
        /// </summary>
        public static readonly string DataFolder = AppFolder + @"\Data";
        /// <summary>
        /// Holds only a file name, not a path.
        /// </summary>
        public const string DataFile = "Selteno.sqlite";
        public static readonly string FileFolder = AppFolder + @"\Pliki";
        /// <summary>
        /// {0} is the slot inside the backup name, so formatting with "1" gives "Selteno1.sqlite";
        /// BackupFolder and UpdateFolder are bare names, not full paths.
        /// </summary>
        public const string BackupFile = "Selteno{0}.sqlite";
        public const string BackupFolder = "Backup";
        public const string UpdateFolder = "Update";
        public const string OptionFile = "options.xml";
        /// <summary>
        /// Both log files sit directly in AppFolder, not in DataFolder.
        /// </summary>
        public static readonly string ModbusLogFile = AppFolder + @"\ModbusLog.log";
        public static readonly string ModbusErrorLogFile = AppFolder + @"\ModbusErrorLog.log";
        public const string HelpFileName = "Selteno instrukcja.pdf";
        public const char Semicolon = ';';
        public const string CsvPeopleFileName = "Selteno_osoby_{0}.csv";
        public const string CsvEventFileName = "Selteno_zdarzenia_{0}.csv";
        /// <summary>
        /// Uses the file dialog filter form of description, a pipe, then the file mask.
        /// </summary>
        public const string CsvFilter = "Pliki csv (*.csv)|*.csv";
        public const char Comma = ',';
        public const char Dot = '.';
        public const string FileSaveFailed = "Nie udało się zapisać pliku.";
        public const int MaxDisplayNameLength = 24;
        public const int MaxModbusLogFileSize = 10000000;
        public const int CheckConnectedReadersInterval = 10; // in seconds
        public const string Options = "Opcje";
        public const string SingleSpace = " ";
        /// <summary>
        /// Line feed only, whereas the message texts below use \r\n pairs for their breaks.
        /// </summary>
        public const string NewLine = "\n";
        /// <summary>
        /// About-box format strings; each takes one value in {0}.
        /// </summary>
        public const string AboutAppName = "{0}";
        public const string AboutAppVersion = "Wersja {0}";
        public const string AboutCopyright = "© 2015 {0}";
        public const string AboutLink = "www.northgate.example";
        /// <summary>
        /// Declared as int, so it widens implicitly to long ids such as Person.NewPersonGroupId;
        /// paired with NoGroupName for the no-group entry.
        /// </summary>
        public const int NoGroupId = -1;
        public const string NoGroupName = "< Brak grupy >";
        public const string NewReaderName = "Nowe urządzenie";
        /// <summary>
        /// Ten-character defaults for the two master cards and the special card, matching Reader's
        /// string code fields.
        /// </summary>
        public const string DefaultMaster1Code = "0000000000";
        public const string DefaultMaster2Code = "0000000000";
        public const string DefaultSpecialCode = "0000000000";
        /// <summary>
        /// Column header texts for code, last name and first name in imported files.
        /// </summary>
        public const string ImportHeaderCodeValue = "Kod karty";
        public const string ImportHeaderLastName = "Nazwisko";
        public const string ImportHeaderFirstName = "Imię";

        // Messages
        public const string DatabaseNotConnected = "Nie udało się połączyć z bazą danych. Sprawdź ustawienia w opcjach programu.";
        /// <summary>
        /// Messages use \r\n for line breaks and a doubled \r\n for a blank line between
        /// paragraphs.
        /// </summary>
        public const string DatabaseClearData = "Czy chcesz usunąć wszystkie dane?\r\n\r\nOperacje spowoduje usunięcie danych osób i zdarzeń z pominięciem konfiguracji.\r\nKopia obecnej bazy zostanie zachowana.";
        public const string DatabaseShrinkConfirmMessage = "Czy chcesz wykonać kompaktowanie bazy?";
        public const string DatabaseShrinkSuccessMessage = "Kompaktowanie bazy danych wykonane pomyślnie.";
        public const string DatabaseClearDataSuccessMessage = "Dane usunięte pomyślnie.";
        public const string DatabaseBackupConfirmMessage = "Czy chcesz wykonać kopię bazy danych?";
        public const string DatabaseBackupSuccessMessage = "Kopia bazy danych wykonana pomyślnie.";
        public const string HelpFileOpenProblem = "Nie znaleziono pliku z instrukcją lub plik jest uszkodzony.\r\nSprawdź czy zainstalowane jest oprogramowanie Adobe Reader.";
        public const string DataSaveFailed = "Nie udało się zapisać danych.";
        public const string AllPersonGroups = "Wszystkie grupy";
        public const string CardDeleteConfirmMessage = "Czy chcesz usunąć zaznaczone kody?";
        public const string PersonGroupDeleteConfirmMessage = "Czy chcesz usunąć zaznaczoną grupę?";
        public const string ReaderDeleteConfirmMessage = "Czy chcesz usunąć zaznaczone urządzenie?";
        public const string InvalidOrIncompleteData = "Nieprawidłowe lub niekompletne dane.";
        public const string CardExists = "Kod o podanym numerze już istnieje.";
        public const string CardUsedAsMasterOrSpecial = "Kod jest użyty jako karta MASTER lub karta specjalna.";
        public const string Master1UsedAsUserCode = "Kod karty MASTER #1 jest użyty jako kod użytkownika.";
        public const string Master2UsedAsUserCode = "Kod karty MASTER #2 jest użyty jako kod użytkownika.";
        public const string SpecialUsedAsUserCode = "Kod karty specjalnej jest użyty jako kod użytkownika.";
        public const string NoPersonSelected = "Nie wybrano osoby";
        public const string ReaderExists = "Urządzenie o podanej nazwie lub ID procesora już istnieje.";
        public const string ReaderRestoreDefaultsConfirmMessage = "Czy chcesz przywrócić ustawienia fabryczne urządzenia?";
        public const string ReaderConfigSendConfirmMessage = "Czy chcesz przesłać konfigurację do urządzenia?";
        public const string ReaderEventMaskClearConfirmMessage = "Czy chcesz wyczyścić maskę zdarzeń urządzenia?";
        public const string ReaderCodesClearConfirmMessage = "Czy chcesz skasować wszystkie kody w urządzeniu?";
        public const string ReaderCodesSendConfirmMessage = "Czy chcesz przesłać kody do urządzenia?\r\nOperacja spowoduje skasowanie obecnych kodów w urządzeniu.";
        public const string ReaderPasswordSetConfirmMessage = "Czy chcesz ustawić hasło w urządzeniu?\r\n\r\nUstawienie hasła będzie miało efekt po zrestartowaniu urządzenia.";
        public const string ReaderPasswordClearConfirmMessage = "Czy chcesz usunąć hasło w urządzeniu?";
        public const string ReaderPasswordDefaultConfirmMessage = "Czy chcesz przywrócić ustawienia fabryczne?";
        public const string ReaderSendAllConfirmMessage = "Czy chcesz przesłać konfigurację i kody do urządzenia?\r\nOperacja spowoduje skasowanie obecnych kodów w urządzeniu.";
        public const string NoConnectedReaderFound = "Nie znaleziono podłączonego urządzenia";
        public const string ImportCodesConfirmMessage = "Czy zaimportować odczytane kody do bazy?\r\nKody już istniejące w bazie nie zostaną zapisane.";
        public const string ReaderConnectionFailed = "Wystąpił błąd połączenia z urządzeniem lub błąd danych.";
        public const string ImportDataConfirmMessage = "Czy chcesz zaimportować nieistniejące kody?";
        /// <summary>
        /// {0} receives the number of codes imported.
        /// </summary>
        public const string ImportDataSuccess = "Liczba poprawnie zaimportowanych kodów: {0}.";
        public const string EventDeleteConfirmMessage = "Czy chcesz usunąć zaznaczone zdarzenia?";
        /// <summary>
        /// {0} in both access prompts is the device named in the question.
        /// </summary>
        public const string PersonGroupAddAccessConfirmMessage = "Czy chcesz dodać dostęp do urządzenia: {0}?";
        public const string PersonGroupRemoveAccessConfirmMessage = "Czy chcesz usunąć dostęp do urządzenia: {0}?";
        public const string EmailSendFailed = "Nie udało się wysłać wiadomości.\r\nSprawdź ustawienia skdzynki pocztowej i adres e-mail.";
        public const string EmailSubjectNewEvent = "Selteno - nowe zdarzenie";
        /// <summary>
        /// Four slots in body order: card code, event kind, date, device.
        /// </summary>
        public const string EmailBodyNewEvent = "Kod karty: {0}\r\nRodzaj: {1}\r\nData: {2}\r\nUrządzenie: {3}";
        /// <summary>
        /// {0} is the supported maximum and {1} the number that may be imported; both are filled by
        /// the caller.
        /// </summary>
        public const string MaxCodeCountExceeded = "Liczba kodów przekracza obsługiwaną liczbę {0}.\r\nCzy chcesz zaimportować dozwolone {1} kodów?";
    } // class
} // namespace
