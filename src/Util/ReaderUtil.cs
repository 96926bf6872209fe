/*
 * Talks to a card reader over Modbus and turns its registers into labelled rows, and rows back
 * into registers. Static tables give each register block as address, count and dataSize, the
 * command word for each command, and Polish labels for every enum value; GetDictString picks a
 * label by the key's enum type. Each device method builds a ModbusTransaction from the caller's
 * port and password plus DefBaudRate and DefDevAddress, and passes it to
 * Program.MainController.ProcessConfigRequest. On success the reading methods decode RegValues
 * into ReaderInfo or ReaderCode rows; on failure they set the out list to null. Configuration,
 * password and restore-default writes are followed by ConfigurationSave only when they succeed,
 * and code transfers first reset the read and write code indexes to 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Selteno.Data;
using Selteno.View;

namespace Selteno.Util
{
    /// <summary>
    /// Holds only static members: register maps, command words, label dictionaries, packing helpers
    /// and one method per reader operation, so no state is kept between calls apart from these
    /// shared tables.
    /// </summary>
    public class ReaderUtil
    {
        public static int MaxCodeCount = 4096; //Maksymalna ilość kodów w czytniku
        public static int MaxCodeReadCount = 7; //Ile kodów odczytuje za jednym razem
        /// <summary>
        /// Whole seconds. WriteConfiguration sends a time multiplied by 10, and ReadConfiguration
        /// shows the register value times 0.1, so 5 travels as 50.
        /// </summary>
        public static short DefaultLockTriggerTime = 5; //Domyślny czas wyzwolenia zamka
        public static short DefaultDoorOpenMaxTime = 10; //Domyślny maksymalny czas otwarcia drzwi

        public static int[] RegCommandAddress = { 1, 1, 1 };  //rejestr komend: address, count, dataSize
        public static int[] RegStatusAddress = { 10, 1, 1 };  //status czytnika: address, count, dataSize

        /// <summary>
        /// The combined block starts at 20 and spans two registers, so it covers the read index at
        /// 20 and the write index at 21 defined below. ReadCodeIndex takes its first value as the
        /// read index and its second as the write index, and WriteCodeIndex sends them in the same
        /// order.
        /// </summary>
        public static int[] RegCodeIndexAddress = { 20, 2, 1 };  //indeks kodów read & write: address, count, dataSize
        public static int[] RegCodeReadIndexAddress = { 20, 1, 1 };  //indeks kodów read: address, count, dataSize
        public static int[] RegCodeWriteIndexAddress = { 21, 1, 1 };  //indeks kodów write: address, count, dataSize

        /// <summary>
        /// Eighteen registers make one event record, which ReadEventRegister hands whole to
        /// EventRecord.
        /// </summary>
        public static int[] RegEventReadAddress = { 100, 18, 18 };  //read event register: address, count, dataSize
        /// <summary>
        /// Seventeen registers, matching the 17 values WriteConfiguration sends and the
        /// RegValues[0] to RegValues[16] that ReadConfiguration decodes.
        /// </summary>
        public static int[] RegConfigurationAddress = { 600, 17, 17 };  //konfiguracja czytnika: address, count, dataSize
        /// <summary>
        /// Sixteen registers, 3200 to 3215, decoded by ReadReaderInfo at offsets 0 to 15. The
        /// random register at 3210 and the five ID registers at 3211 lie inside this block, at
        /// offsets 10 and 11 to 15, and PasswordDefault reads them on their own.
        /// </summary>
        public static int[] RegReaderInfoAddress = { 3200, 16, 16 };  //informacja o czytniku: address, count, dataSize
        public static int[] RegReaderIdAddress = { 3211, 5, 5 };  //informacja o czytniku id: address, count, dataSize
        public static int[] RegReaderRandomAddress = { 3210, 1, 1 };  //informacja o czytniku random: address, count, dataSize

        /// <summary>
        /// 112 registers are seven records of 16 registers each, the same seven as
        /// MaxCodeReadCount. ReadCodes and WriteCodes use this 16-register layout: four code
        /// registers, then twelve user-name registers.
        /// </summary>
        public static int[] RegCodes = { 200, 112, 112 }; //kody: address, count, dataSize
        /// <summary>
        /// Eight registers hold the 16 password bytes, packed two to a register by
        /// PasswordStringToRecords.
        /// </summary>
        public static int[] RegPassword = { 700, 8, 8 };  //zapis hasła: address, count, dataSize
        /// <summary>
        /// Eight registers, the size of the 16-byte hash that PasswordDefault packs two bytes to a
        /// register.
        /// </summary>
        public static int[] RegAccessOrDefault = { 1000, 8, 8 }; //ustawienie trybu dostępu lub reset hasła: address, count, dataSize

        /// <summary>
        /// 24 bytes of user name make the 12 registers that follow the four code registers in each
        /// 16-register code record.
        /// </summary>
        public static byte UserInfoLen = 24;
        /// <summary>
        /// 16 bytes give the 8 registers of RegPassword.
        /// </summary>
        public static byte PasswordLen = 16;
        public static byte DefDevAddress = 1;
        /// <summary>
        /// Looked up in ModbusCommon.BaudRateValues during static initialization. Every transaction
        /// built in this class uses this rate and DefDevAddress.
        /// </summary>
        public static int DefBaudRate = ModbusCommon.BaudRateValues[ModbusCommon.BaudRate.Br38400];

        /// <summary>
        /// PasswordDefault XORs the 16-byte MD5 hash with this array byte by byte, so it needs at
        /// least 16 entries.
        /// </summary>
        public static byte[] Md5Factor = new byte[]
            { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Each command is sent as a single word in InputValues. SeltenoCommandValues holds that
        /// word and SeltenoCommandDict holds the label for each member.
        /// </summary>
        public enum SeltenoCommands
        {
            CodesClear,
            ConfigurationSave,
            RestoreDefaults,
            ReleaseLockTrigger,
            EventMaskClear
        };

        //słownik wartości poleceń dla rejestru komend
        public static readonly Dictionary<SeltenoCommands, int> SeltenoCommandValues =
            new Dictionary<SeltenoCommands, int>(System.Enum.GetNames(typeof(SeltenoCommands)).Length)
            {
                { SeltenoCommands.CodesClear, 0xFC30 },
                { SeltenoCommands.ConfigurationSave, 0xFD30 },
                { SeltenoCommands.RestoreDefaults, 0xFD31 },
                { SeltenoCommands.ReleaseLockTrigger, 0xFE30 },
                { SeltenoCommands.EventMaskClear, 0xFE31 }
            };

        //słownik ciągów znaków poleceń dla rejestru komend
        public static readonly Dictionary<SeltenoCommands, string> SeltenoCommandDict =
            new Dictionary<SeltenoCommands, string>(System.Enum.GetNames(typeof(SeltenoCommands)).Length)
            {
                { SeltenoCommands.CodesClear, "Skasuj wszystkie kody" },
                { SeltenoCommands.ConfigurationSave, "Zapisz konfigurację" },
                { SeltenoCommands.RestoreDefaults, "Przywróć ustawienia fabryczne" },
                { SeltenoCommands.ReleaseLockTrigger, "Wyzwól rygiel" },
                { SeltenoCommands.EventMaskClear, "Wyczyść maskę zdarzeń" }
            };

        /// <summary>
        /// Groups of data the reader can report. Each group has its own read method below, and
        /// ReaderInfoTypeDict gives its label.
        /// </summary>
        public enum ReaderInfoType
        {
            Status,
            CodeIndex,
            EventRegister,
            Configuration,
            Information  
        };

        /// <summary>
        /// WorkMode covers the whole low byte, and each other member is one bit above it.
        /// ReaderStatusInfo masks the single status register with each member.
        /// </summary>
        public enum ReaderStatusMask
        {
            WorkMode = 0xFF,           // 1 word   0-255   - Tryb pracy     
            DoorOpenState = 0x100,         // 1 word   256     - Stan drzwi
            ManualLockTriggerState = 0x200,    // 1 word   512     - Wejście wyzwalania ręcznego
            LockControlSignalState = 0x400,// 1 words  1024    - Sygnał sterujący
            DoorTooLongAlarm = 0x800,      // 1 words  2048    - Alarm otwarcia drzwi
            AccessPassword = 0x1000,       // 1 words  4096    - Hasło dostępu
        };

        /// <summary>
        /// Implicit values run from 0 to 6 in declaration order and line up with the codes noted
        /// beside each member. Reordering the members would change which code each one stands for.
        /// </summary>
        public enum ReaderWorkMode
        {
            InitializationStart,   // 0x0000 - inicjalizacja po włączeniu zasilania
            InitializationEnd,     // 0x0001 - inicjalizacja po włączeniu zasilania, zakończenie
            MasterCardCoding,      // 0x0002 - programowanie kart MASTER
            Control,               // 0x0003 - tryb sterowania
            ProgrammFunctionSelect,// 0x0004 - wybór funkcji programowania
            Programming,           // 0x0005 - programowanie
            Service                // 0x0006 - serwis
        };

        /// <summary>
        /// Capacity is taken from the enum's member count, as in every dictionary here, so each is
        /// sized for one entry per member.
        /// </summary>
        public static readonly Dictionary<ReaderInfoType, string> ReaderInfoTypeDict =
            new Dictionary<ReaderInfoType, string>(System.Enum.GetNames(typeof(ReaderInfoType)).Length)
            {
                { ReaderInfoType.Status, "Status" },
                { ReaderInfoType.CodeIndex, "Indeks kodów" },
                { ReaderInfoType.EventRegister, "Rejestr zdarzeń" },
                { ReaderInfoType.Configuration, "Konfiguracja" },
                { ReaderInfoType.Information, "Informacje o urządzeniu" }
            };

        /// <summary>
        /// A status-bit test in ReaderStatusInfo gives 0 for Inactive or 1 for Active.
        /// </summary>
        public enum ReaderFlagActivity
        {
            Inactive,
            Active
        };

        public enum ReaderAlarmActivity
        {
            Inactive,
            Active
        };

        /// <summary>
        /// Low is 0 and High is 1, the clear and set states of an input or signal bit in the status
        /// register.
        /// </summary>
        public enum ReaderSignalState
        {
            Low,
            High
        }

        /// <summary>
        /// Read is 0 and Write is 1, the same order as the two registers in RegCodeIndexAddress.
        /// </summary>
        public enum CodeIndex
        {
            Read,
            Write
        }

        /// <summary>
        /// Labels the six rows ReadEventRegister builds from one EventRecord, in the same order.
        /// </summary>
        public enum EventRegister
        {
            IoEventMask,
            IoStateMask,
            CodeStateMask,
            CodeCounter,
            CodeValue,
            PersonName
        }

        /// <summary>
        /// Names the eleven rows ReadConfiguration returns, in the order it returns them. The 17
        /// configuration registers hold them as follows: two settings share register 0, two share
        /// register 1, two share register 16, each time has one register, and each card has four.
        /// </summary>
        public enum ReaderConfig
        {
            WiegandSignalMode,
            LockTriggerMode,
            Localization,
            LockControlMode,
            LockTriggerTime,
            DoorOpenMaxTime,
            MasterCard1,
            MasterCard2,
            SpecialCard,
            BuzzerControlMode,
            BuzzerAlarmMode
        }

        /// <summary>
        /// Names the five rows ReadReaderInfo builds from the 16 information registers, in the
        /// order they are returned.
        /// </summary>
        public enum ReaderInformation
        {
            ReaderModel,      
            Firmware,      
            SerialNumber,    
            RandomValue,
            ProcessorId
        }

        /// <summary>
        /// Read from the high byte of configuration register 0.
        /// </summary>
        public enum WiegandSignalMode
        {
            WiegandOff,      
            WiegandCodeInput      
        }

        /// <summary>
        /// Read from the low byte of configuration register 0. Declaration order gives 0 to 3.
        /// </summary>
        public enum LockTriggerMode
        {
            OpenValidCodeOnly,      
            OpenAnyCode,      
            OpenWithSpecialCard,    
            OpenWithAnyCard
        }

        /// <summary>
        /// Read from the high byte of configuration register 1.
        /// </summary>
        public enum ReaderLocalization
        {
            OnEntry,      
            OnExit,      
            Any    
        }

        /// <summary>
        /// Read from the low byte of configuration register 1.
        /// </summary>
        public enum LockControlMode
        {
            Monostable,      
            Bistable      
        }

        //tryb sygnału buzzera w trybie sterowania
        public enum BuzzerSettingControlMode
        {
            /// <summary>
            /// Declaration order gives 0, 1 and 2. ReadConfiguration reads this setting from the
            /// high byte of configuration register 16.
            /// </summary>
            ShortSignal,       //krótki sygnał
            NoSignal,          //brak sygnału
            LockTriggerTime    //sygnał na czas wyzwolenia rygla
        }

        /// <summary>
        /// Read from the low byte of configuration register 16. ShortSignal is 0 and DoorOpenTime
        /// is 1.
        /// </summary>
        public enum BuzzerSettingAlarmMode
        {
            ShortSignal,       //krótki sygnał
            DoorOpenTime       //sygnał na czas otwarcia drzwi
        }

        //słownik ciągów znaków wartości rejestru informacyjnego czytnika
        public static readonly Dictionary<ReaderStatusMask, string> ReaderStatusMaskDict =
            new Dictionary<ReaderStatusMask, string>(System.Enum.GetNames(typeof(ReaderStatusMask)).Length)
            {
                { ReaderStatusMask.AccessPassword, "Hasło dostępu:" },
                { ReaderStatusMask.DoorTooLongAlarm, "Alarm zbyt długo otwartych drzwi:" },
                { ReaderStatusMask.LockControlSignalState, "Stan sygnału sterowania rygla:" },
                { ReaderStatusMask.ManualLockTriggerState, "Stan na wejściu manualnego wyzwalania rygla:" },
                { ReaderStatusMask.DoorOpenState, "Stan na wejściu detekcji otwartych drzwi:" },
                { ReaderStatusMask.WorkMode, "Tryb pracy urządzenia:" }
            };

        //słownik ciągów znaków trybu pracy czytnika
        public static readonly Dictionary<ReaderWorkMode, string> ReaderWorkModeDict =
            new Dictionary<ReaderWorkMode, string>(System.Enum.GetNames(typeof(ReaderWorkMode)).Length)
            {
                { ReaderWorkMode.InitializationStart, "Tryb inicjalizacji po włączeniu zasilania" },
                { ReaderWorkMode.InitializationEnd, "Tryb zakończenia inicjalizacji" },
                { ReaderWorkMode.MasterCardCoding, "Tryb programowania kart MASTER" },
                { ReaderWorkMode.Control, "Tryb sterowania" },
                { ReaderWorkMode.ProgrammFunctionSelect, "Tryb wyboru funkcji programowania" },
                { ReaderWorkMode.Programming, "Tryb programowania" },
                { ReaderWorkMode.Service, "Tryb serwisowy" }
            };

        //słownik ciągów znaków indeksu kodów czytnika
        public static readonly Dictionary<CodeIndex, string> CodeIndexDict =
            new Dictionary<CodeIndex, string>(System.Enum.GetNames(typeof(CodeIndex)).Length)
            {
                { CodeIndex.Read, "Indeks odczytu:" },
                { CodeIndex.Write, "Indeks zapisu:" }
            };

        //słownik ciągów znaków flag statusu czytnika
        public static readonly Dictionary<ReaderFlagActivity, string> ReaderFlagActivityDict =
            new Dictionary<ReaderFlagActivity, string>(System.Enum.GetNames(typeof(ReaderFlagActivity)).Length)
            {
                { ReaderFlagActivity.Inactive, "Nieaktywne" },
                { ReaderFlagActivity.Active, "Aktywne" }
            };

        /// <summary>
        /// ReaderStatusInfo reads the alarm row through this dictionary's indexer, so both members
        /// must keep an entry.
        /// </summary>
        public static readonly Dictionary<ReaderAlarmActivity, string> ReaderAlarmActivityDict =
            new Dictionary<ReaderAlarmActivity, string>(System.Enum.GetNames(typeof(ReaderAlarmActivity)).Length)
            {
                { ReaderAlarmActivity.Inactive, "Nieaktywny" },
                { ReaderAlarmActivity.Active, "Aktywny" }
            };

        /// <summary>
        /// Shared by the lock control signal, manual trigger input and door detection input rows in
        /// ReaderStatusInfo.
        /// </summary>
        public static readonly Dictionary<ReaderSignalState, string> ReaderSignalStateDict =
            new Dictionary<ReaderSignalState, string>(System.Enum.GetNames(typeof(ReaderSignalState)).Length)
            {
                { ReaderSignalState.Low, "Niski" },
                { ReaderSignalState.High, "Wysoki" }
            };

        //słownik ciągów znaków rejestru zdarzeń
        public static readonly Dictionary<EventRegister, string> EventRegisterDict =
            new Dictionary<EventRegister, string>(System.Enum.GetNames(typeof(EventRegister)).Length)
            {
                { EventRegister.IoEventMask, "Maska zdarzeń I/O:" },
                { EventRegister.IoStateMask, "Maska stanów I/O:" },
                { EventRegister.CodeStateMask, "Maska statusu kodu:" },
                { EventRegister.CodeCounter, "Licznik kodów:" },
                { EventRegister.CodeValue, "Wartość kodu:" },
                { EventRegister.PersonName, "Użytkownik:" }
            };

        //słownik ciągów znaków konfiguracja czytnika
        public static readonly Dictionary<ReaderConfig, string> ReaderConfigDict =
            new Dictionary<ReaderConfig, string>(System.Enum.GetNames(typeof(ReaderConfig)).Length)
            {
                { ReaderConfig.WiegandSignalMode, "Tryb sygnałów Wiegand:" },
                { ReaderConfig.LockTriggerMode, "Tryb wyzwalania rygla:" },
                { ReaderConfig.Localization, "Lokalizacja urządzenia:" },
                { ReaderConfig.LockControlMode, "Tryb sterowania ryglem:" },
                { ReaderConfig.LockTriggerTime, "Czas wyzwolenia rygla (s):" },
                { ReaderConfig.DoorOpenMaxTime, "Maksymalny czas otwarcia drzwi (s):" },
                { ReaderConfig.MasterCard1, "Karta MASTER #1:" },
                { ReaderConfig.MasterCard2, "Karta MASTER #2:" },
                { ReaderConfig.SpecialCard, "Karta Specjalna:" },
                { ReaderConfig.BuzzerControlMode, "Buzzer w trybie sterowania:" },
                { ReaderConfig.BuzzerAlarmMode, "Buzzer w trybie alarmowym:" }
            };

        //słownik ciągów znaków informacje o czytniku
        public static readonly Dictionary<ReaderInformation, string> ReaderInformationDict =
            new Dictionary<ReaderInformation, string>(System.Enum.GetNames(typeof(ReaderInformation)).Length)
            {
                { ReaderInformation.ReaderModel, "Model urządzenia:" },
                { ReaderInformation.Firmware, "Firmware:" },
                { ReaderInformation.SerialNumber, "Numer seryjny:" },
                { ReaderInformation.RandomValue, "Wartość losowa:" },
                { ReaderInformation.ProcessorId, "Numer ID procesora:" }
            };

        //słownik ciągów znaków tryb sygnałów Wiegand
        public static readonly Dictionary<WiegandSignalMode, string> WiegandSignalModeDict =
            new Dictionary<WiegandSignalMode, string>(System.Enum.GetNames(typeof(WiegandSignalMode)).Length)
            {
                { WiegandSignalMode.WiegandOff, "Wiegand wyłączony" },
                { WiegandSignalMode.WiegandCodeInput, "Wejście kodu Wiegand" }
            };

        //słownik ciągów znaków tryb wyzwalania rygla
        public static readonly Dictionary<LockTriggerMode, string> LockTriggerModeDict =
            new Dictionary<LockTriggerMode, string>(System.Enum.GetNames(typeof(LockTriggerMode)).Length)
            {
                { LockTriggerMode.OpenValidCodeOnly, "Otwieranie tylko ważnym kodem" },
                { LockTriggerMode.OpenAnyCode, "Otwieranie każdym kodem" },
                { LockTriggerMode.OpenWithSpecialCard, "Otwarte na stałe (po odczycie karty specjalnej)" },
                { LockTriggerMode.OpenWithAnyCard, "Otwarte na stałe z włączoną opcją otwierania każdym kodem" }
            };

        //słownik ciągów znaków lokalizacja urządzenia
        public static readonly Dictionary<ReaderLocalization, string> ReaderLocalizationDict =
            new Dictionary<ReaderLocalization, string>(System.Enum.GetNames(typeof(ReaderLocalization)).Length)
            {
                { ReaderLocalization.OnEntry, "Na wejściu" },
                { ReaderLocalization.OnExit, "Na wyjściu" },
                { ReaderLocalization.Any, "Dowolna" }
            };

        //słownik ciągów znaków tryb sterowania ryglem
        public static readonly Dictionary<LockControlMode, string> LockControlModeDict =
            new Dictionary<LockControlMode, string>(System.Enum.GetNames(typeof(LockControlMode)).Length)
            {
                { LockControlMode.Monostable, "Sterowanie monostabilne" },
                { LockControlMode.Bistable, "Sterowanie bistabilne" }
            };

        //tryb sygnału buzzera w trybie ustawień
        public static readonly Dictionary<BuzzerSettingControlMode, string> BuzzerSettingControlModeDict =
            new Dictionary<BuzzerSettingControlMode, string>(System.Enum.GetNames(typeof(BuzzerSettingControlMode)).Length)
            {
                { BuzzerSettingControlMode.ShortSignal, "Krótki sygnał (1s)" },
                { BuzzerSettingControlMode.NoSignal, "Brak sygnału" },
                { BuzzerSettingControlMode.LockTriggerTime, "Sygnał na czas wysterowania rygla" }
            };

        //tryb sygnału buzzera alarmowego
        public static readonly Dictionary<BuzzerSettingAlarmMode, string> BuzzerSettingAlarmModeDict =
            new Dictionary<BuzzerSettingAlarmMode, string>(System.Enum.GetNames(typeof(BuzzerSettingAlarmMode)).Length)
            {
                { BuzzerSettingAlarmMode.ShortSignal, "Krótki sygnał (1s)" },
                { BuzzerSettingAlarmMode.DoorOpenTime, "Sygnał na czas otwarcia drzwi" }
            };

        /// <summary>
        /// Searches the pairs one by one. A key with no entry yields the default pair, so the
        /// result is 0 rather than an exception. For example, CodesClear gives 0xFC30.
        /// </summary>
        public static int GetDictValue(SeltenoCommands key)
        {
            return SeltenoCommandValues.FirstOrDefault(r => r.Key == key).Value;
        }

        //pobranie wartośći parametru z odpowiedniego słownika poprzez klucz
        public static string GetDictString(object key)
        {
            // A null key returns an empty string before GetType is called on it.
            if (key == null)
                return "";

            // Starts empty, so a key whose type matches none of the branches returns "" rather
            // than null.
            var value = "";
            // The key's runtime type must equal one of these enum types exactly. A boxed enum
            // works, but a plain int or any other type falls through to the empty string. Within a
            // matched type, a value with no entry, such as (ReaderWorkMode)9, yields the default
            // pair, and the result is then null.
            if (key.GetType() == typeof(SeltenoCommands))
                value = SeltenoCommandDict.FirstOrDefault(r => r.Key == (SeltenoCommands)key).Value;
            else if (key.GetType() == typeof(ReaderInfoType))
                value = ReaderInfoTypeDict.FirstOrDefault(r => r.Key == (ReaderInfoType)key).Value;
            else if (key.GetType() == typeof(ReaderFlagActivity))
                value = ReaderFlagActivityDict.FirstOrDefault(r => r.Key == (ReaderFlagActivity)key).Value;
            else if (key.GetType() == typeof(ReaderAlarmActivity))
                value = ReaderAlarmActivityDict.FirstOrDefault(r => r.Key == (ReaderAlarmActivity)key).Value;
            else if (key.GetType() == typeof(ReaderSignalState))
                value = ReaderSignalStateDict.FirstOrDefault(r => r.Key == (ReaderSignalState)key).Value;
            else if (key.GetType() == typeof(ReaderStatusMask))
                value = ReaderStatusMaskDict.FirstOrDefault(r => r.Key == (ReaderStatusMask)key).Value;
            else if (key.GetType() == typeof(ReaderWorkMode))
                value = ReaderWorkModeDict.FirstOrDefault(r => r.Key == (ReaderWorkMode)key).Value;
            else if (key.GetType() == typeof(CodeIndex))
                value = CodeIndexDict.FirstOrDefault(r => r.Key == (CodeIndex)key).Value;
            else if (key.GetType() == typeof(EventRegister))
                value = EventRegisterDict.FirstOrDefault(r => r.Key == (EventRegister)key).Value;
            else if (key.GetType() == typeof(ReaderConfig))
                value = ReaderConfigDict.FirstOrDefault(r => r.Key == (ReaderConfig)key).Value;
            else if (key.GetType() == typeof(ReaderInformation))
                value = ReaderInformationDict.FirstOrDefault(r => r.Key == (ReaderInformation)key).Value;
            else if (key.GetType() == typeof(WiegandSignalMode))
                value = WiegandSignalModeDict.FirstOrDefault(r => r.Key == (WiegandSignalMode)key).Value;
            else if (key.GetType() == typeof(LockTriggerMode))
                value = LockTriggerModeDict.FirstOrDefault(r => r.Key == (LockTriggerMode)key).Value;
            else if (key.GetType() == typeof(ReaderLocalization))
                value = ReaderLocalizationDict.FirstOrDefault(r => r.Key == (ReaderLocalization)key).Value;
            else if (key.GetType() == typeof(LockControlMode))
                value = LockControlModeDict.FirstOrDefault(r => r.Key == (LockControlMode)key).Value;
            else if (key.GetType() == typeof(BuzzerSettingControlMode))
                value = BuzzerSettingControlModeDict.FirstOrDefault(r => r.Key == (BuzzerSettingControlMode)key).Value;
            else if (key.GetType() == typeof(BuzzerSettingAlarmMode))
                value = BuzzerSettingAlarmModeDict.FirstOrDefault(r => r.Key == (BuzzerSettingAlarmMode)key).Value;

            return value;
        }

        /// <summary>
        /// Bundles search settings: lists of port numbers and baud rates, and a byte range of
        /// device numbers.
        /// </summary>
        public struct FindDevicesParams
        {
            public List<short> PortNumList;
            public List<int> BaudRateList;
            public byte MinDevNumber;
            public byte MaxDevNumber;

            /// <summary>
            /// Stores the passed list references themselves, so later changes to those lists show
            /// through the struct.
            /// </summary>
            public FindDevicesParams(List<short> portNums, List<int> baudRates, byte minDevNum, byte maxDevNum)
            {
                PortNumList = portNums;
                BaudRateList = baudRates;
                MinDevNumber = minDevNum;
                MaxDevNumber = maxDevNum;
            }
        }

        //konwersja kodu Hex do tablicy int
        public static int[] CodeHexToRecords(string codeValue)
        {
            // Parses the hex text with ModbusCommon.HexStr2Long, then splits the number into four
            // 16-bit registers through CodeToRecords.
            return CodeToRecords(ModbusCommon.HexStr2Long(codeValue));
        }

        //konwersja kodu Dec to tablicy int
        public static int[] CodeStringToRecords(string codeValue)
        {
            // Text that is not a decimal long leaves code at 0, so the result is four zero
            // registers instead of an error.
            long.TryParse(codeValue, out var code);
            return CodeToRecords(code);
        }

        //konwersja kodu w int64 na tablicę 4 elementową int
        public static int[] CodeToRecords(long code)
        {
            // Divides by 2^48, 2^32 and 2^16 to cut the 64-bit code into four 16-bit words, most
            // significant first. For example, 0x123456789A gives 0, 0x12, 0x3456 and 0x789A.
            // ReadConfiguration rebuilds the same value by multiplying by 65536 as it adds each
            // word.
            return new[]
            {
                (int) (code / 281474976710656),
                (int) ((code % 281474976710656) / 4294967296),
                (int) ((code % 4294967296) / 65536),
                (int) (code % 65536)
            };
        }

        /// <summary>
        /// Sizes the result from the summed lengths, then copies each array at a running offset, so
        /// order is kept: {1,2} and {3} give {1,2,3}. A null inner array throws when the lengths
        /// are summed.
        /// </summary>
        public static T[] ConcatArrays<T>(params T[][] list)
        {
            var result = new T[list.Sum(a => a.Length)];
            var offset = 0;
            foreach (var array in list)
            {
                array.CopyTo(result, offset);
                offset += array.Length;
            }
            return result;
        }

        //konwersja informacji o użytkowniku do tablicy int
        public static int[] UserStringToRecords(string userValue)
        {
            // The name is padded with NULs or cut to exactly 24 characters, which gives 12
            // registers of two characters each, the first character in the high byte. For example,
            // "AB" gives 0x4142 followed by zeros. Each character is first taken as its byte in
            // ModbusCommon.CharEncoding ("Ł" as 0xA3). A null userValue throws here.
            userValue = new string(ModbusCommon.CharEncoding.GetBytes(userValue).Select(b => (char)b).ToArray());
            userValue = userValue.PadRight(UserInfoLen, '\0').Substring(0, UserInfoLen);
            // Each character here came from one byte, so it lies between 0 and 255, and high * 256
            // + low stays between 0 and 0xFFFF.
            return new[]
            {
                Convert.ToInt16(userValue[0]) * 256 + Convert.ToInt16(userValue[1]),
                Convert.ToInt16(userValue[2]) * 256 + Convert.ToInt16(userValue[3]),
                Convert.ToInt16(userValue[4]) * 256 + Convert.ToInt16(userValue[5]),
                Convert.ToInt16(userValue[6]) * 256 + Convert.ToInt16(userValue[7]),
                Convert.ToInt16(userValue[8]) * 256 + Convert.ToInt16(userValue[9]),
                Convert.ToInt16(userValue[10]) * 256 + Convert.ToInt16(userValue[11]),
                Convert.ToInt16(userValue[12]) * 256 + Convert.ToInt16(userValue[13]),
                Convert.ToInt16(userValue[14]) * 256 + Convert.ToInt16(userValue[15]),
                Convert.ToInt16(userValue[16]) * 256 + Convert.ToInt16(userValue[17]),
                Convert.ToInt16(userValue[18]) * 256 + Convert.ToInt16(userValue[19]),
                Convert.ToInt16(userValue[20]) * 256 + Convert.ToInt16(userValue[21]),
                Convert.ToInt16(userValue[22]) * 256 + Convert.ToInt16(userValue[23])
            };
        }

        //konwersja hasła do tablicy int
        public static int[] PasswordStringToRecords(string passwordValue)
        {
            // The password is padded with NULs or cut to 16 characters, which gives 8 registers
            // packed high byte first, one byte of ModbusCommon.CharEncoding a character. An empty
            // string gives 8 zero registers, which is what PasswordClear relies on.
            passwordValue = new string(ModbusCommon.CharEncoding.GetBytes(passwordValue).Select(b => (char)b).ToArray());
            passwordValue = passwordValue.PadRight(PasswordLen, '\0').Substring(0, PasswordLen);
            // As in UserStringToRecords, each pair of byte-sized characters becomes one register,
            // high byte first, so "ab" starts with 0x6162.
            return new[]
            {
                Convert.ToInt16(passwordValue[0]) * 256 + Convert.ToInt16(passwordValue[1]),
                Convert.ToInt16(passwordValue[2]) * 256 + Convert.ToInt16(passwordValue[3]),
                Convert.ToInt16(passwordValue[4]) * 256 + Convert.ToInt16(passwordValue[5]),
                Convert.ToInt16(passwordValue[6]) * 256 + Convert.ToInt16(passwordValue[7]),
                Convert.ToInt16(passwordValue[8]) * 256 + Convert.ToInt16(passwordValue[9]),
                Convert.ToInt16(passwordValue[10]) * 256 + Convert.ToInt16(passwordValue[11]),
                Convert.ToInt16(passwordValue[12]) * 256 + Convert.ToInt16(passwordValue[13]),
                Convert.ToInt16(passwordValue[14]) * 256 + Convert.ToInt16(passwordValue[15])
            };
        }

        /// <summary>
        /// Reads the single status register and turns each masked part into a labelled row. For
        /// example, 0x1503 gives password Active, alarm Inactive, lock signal High, manual input
        /// Low, door input High and work mode 3, which is Control.
        /// </summary>
        public static bool ReaderStatusInfo(string comPort, string password, out List<ReaderInfo> readerInfo)
        {
            // Every device method here builds a new transaction from the port, DefBaudRate,
            // DefDevAddress and the password. Only the transaction type, and for writes the
            // InputValues, differ between them.
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttReaderStatus
            };

            // ProcessConfigRequest takes the transaction by ref. The code reads RegValues only
            // after this call returns true.
            var result = Program.MainController.ProcessConfigRequest(ref modbusTransaction);
            if (result)
            {
                // Only the first value is used, because the status block is one register.
                var regValue = modbusTransaction.RegValues[0];

                //hasło dostępu
                ReaderStatusMaskDict.TryGetValue(ReaderStatusMask.AccessPassword, out var parametr1);
                // A bit test gives 0 or 1 whatever the bit's position, and NumToEnum turns that
                // into the two-member enum.
                var value1 = ModbusCommon.NumToEnum<ReaderFlagActivity>((regValue & (int)ReaderStatusMask.AccessPassword) == 0 ? 0 : 1);

                //alarm otwartych drzwi
                ReaderStatusMaskDict.TryGetValue(ReaderStatusMask.DoorTooLongAlarm, out var parametr2);
                var value2 = ModbusCommon.NumToEnum<ReaderAlarmActivity>((regValue & (int)ReaderStatusMask.DoorTooLongAlarm) == 0 ? 0 : 1);

                //stan sygnału sterującego rygla
                ReaderStatusMaskDict.TryGetValue(ReaderStatusMask.LockControlSignalState, out var parametr3);
                var value3 = ModbusCommon.NumToEnum<ReaderSignalState>((regValue & (int)ReaderStatusMask.LockControlSignalState) == 0 ? 0 : 1);

                //wejście manualnego wyzwalania rygla
                ReaderStatusMaskDict.TryGetValue(ReaderStatusMask.ManualLockTriggerState, out var parametr4);
                var value4 = ModbusCommon.NumToEnum<ReaderSignalState>((regValue & (int)ReaderStatusMask.ManualLockTriggerState) == 0 ? 0 : 1);

                //wejście detekcji otwartych drzwi
                ReaderStatusMaskDict.TryGetValue(ReaderStatusMask.DoorOpenState, out var parametr5);
                var value5 = ModbusCommon.NumToEnum<ReaderSignalState>((regValue & (int)ReaderStatusMask.DoorOpenState) == 0 ? 0 : 1);

                //tryb pracy urządzenia
                ReaderStatusMaskDict.TryGetValue(ReaderStatusMask.WorkMode, out var parametr6);
                // The work mode is the whole low byte rather than a single bit.
                var value6 = ModbusCommon.NumToEnum<ReaderWorkMode>(regValue & (int)ReaderStatusMask.WorkMode);

                // The labels come from TryGetValue, but the values use dictionary indexers, which
                // throw KeyNotFoundException for any enum value without an entry.
                // ReaderWorkModeDict has entries only for the seven modes.
                readerInfo = new List<ReaderInfo>
                {
                    new ReaderInfo(parametr1, ReaderFlagActivityDict[value1], ""),
                    new ReaderInfo(parametr2, ReaderAlarmActivityDict[value2], ""),
                    new ReaderInfo(parametr3, ReaderSignalStateDict[value3], ""),
                    new ReaderInfo(parametr4, ReaderSignalStateDict[value4], ""),
                    new ReaderInfo(parametr5, ReaderSignalStateDict[value5], ""),
                    new ReaderInfo(parametr6, ReaderWorkModeDict[value6], "")
                };
                return result;
            }
            // On failure the out list is null, not empty.
            readerInfo = null;
            return result;
        }

        /// <summary>
        /// Reads both code indexes in one request and shows each as a plain decimal number:
        /// RegValues[0] is the read index and RegValues[1] the write index.
        /// </summary>
        public static bool ReadCodeIndex(string comPort, string password, out List<ReaderInfo> readerInfo)
        {
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttReadCodeIndex
            };

            var result = Program.MainController.ProcessConfigRequest(ref modbusTransaction);
            if (result)
            {
                //indeks kodów read
                CodeIndexDict.TryGetValue(CodeIndex.Read, out var parametr1);
                var value1 = string.Format(@"{0}", modbusTransaction.RegValues[0]);

                //indeks kodów write
                CodeIndexDict.TryGetValue(CodeIndex.Write, out var parametr2);
                var value2 = string.Format(@"{0}", modbusTransaction.RegValues[1]);

                readerInfo = new List<ReaderInfo>
                {
                    new ReaderInfo(parametr1, value1, ""),
                    new ReaderInfo(parametr2, value2, "")
                };
                return result;
            }
            readerInfo = null;
            return result;
        }

        public static bool ReadEventRegister(string comPort, string password, out List<ReaderInfo> readerInfo)
        {
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttReadEventRegister
            };

            var result = Program.MainController.ProcessConfigRequest(ref modbusTransaction);
            if (result)
            {
                // EventRecord decodes the raw event registers. The rows below only format its
                // fields.
                var eventRecord = new EventRecord(modbusTransaction.RegValues);

                //maska zdarzeń I/O
                EventRegisterDict.TryGetValue(EventRegister.IoEventMask, out var parametr1);
                // X2 pads each mask to at least two hex digits before Hex2Binary turns it into bit
                // text for display.
                var value1 = ModbusCommon.Hex2Binary(eventRecord.IoEventMask.ToString("X2"));

                //maska stanów I/O
                EventRegisterDict.TryGetValue(EventRegister.IoStateMask, out var parametr2);
                var value2 = ModbusCommon.Hex2Binary(eventRecord.IoStateMask.ToString("X2"));

                //maska statusu kodu
                EventRegisterDict.TryGetValue(EventRegister.CodeStateMask, out var parametr3);
                var value3 = ModbusCommon.Hex2Binary(eventRecord.CodeStateMask.ToString("X2"));

                //licznik kodów
                EventRegisterDict.TryGetValue(EventRegister.CodeCounter, out var parametr4);
                // The counter row shows the record's LastCodeId.
                var value4 = eventRecord.LastCodeId.ToString();

                //wartość kodu
                EventRegisterDict.TryGetValue(EventRegister.CodeValue, out var parametr5);
                var value5 = eventRecord.CodeValue;

                //użytkownik
                EventRegisterDict.TryGetValue(EventRegister.PersonName, out var parametr6);
                var value6 = eventRecord.PersonName;

                readerInfo = new List<ReaderInfo>
                {
                    new ReaderInfo(parametr1, value1, ""),
                    new ReaderInfo(parametr2, value2, ""),
                    new ReaderInfo(parametr3, value3, ""),
                    new ReaderInfo(parametr4, value4, ""),
                    new ReaderInfo(parametr5, value5, ""),
                    new ReaderInfo(parametr6, value6, "")
                };
                return result;
            }
            readerInfo = null;
            return result;
        }

        public static bool ReadConfiguration(string comPort, string password, out List<ReaderInfo> readerInfo)
        {
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttReaderConfiguration
            };

            var result = Program.MainController.ProcessConfigRequest(ref modbusTransaction);
            if (result)
            {
                // A label missing from ReaderConfigDict would leave that row's name null rather
                // than throw, because TryGetValue sets its out value to null.
                ReaderConfigDict.TryGetValue(ReaderConfig.WiegandSignalMode, out var parametr1);
                ReaderConfigDict.TryGetValue(ReaderConfig.LockTriggerMode, out var parametr2);
                ReaderConfigDict.TryGetValue(ReaderConfig.Localization, out var parametr3);
                ReaderConfigDict.TryGetValue(ReaderConfig.LockControlMode, out var parametr4);
                ReaderConfigDict.TryGetValue(ReaderConfig.LockTriggerTime, out var parametr5);
                ReaderConfigDict.TryGetValue(ReaderConfig.DoorOpenMaxTime, out var parametr6);
                ReaderConfigDict.TryGetValue(ReaderConfig.MasterCard1, out var parametr7);
                ReaderConfigDict.TryGetValue(ReaderConfig.MasterCard2, out var parametr8);
                ReaderConfigDict.TryGetValue(ReaderConfig.SpecialCard, out var parametr9);
                ReaderConfigDict.TryGetValue(ReaderConfig.BuzzerControlMode, out var parametr10);
                ReaderConfigDict.TryGetValue(ReaderConfig.BuzzerAlarmMode, out var parametr11);

                // Registers 0 and 1 each carry two settings: the high byte is value / 256 and the
                // low byte is value % 256. For example, 0x0101 in register 0 gives
                // WiegandCodeInput and OpenAnyCode.
                WiegandSignalModeDict.TryGetValue(ModbusCommon.NumToEnum<WiegandSignalMode>(modbusTransaction.RegValues[0] / 256), out var value1);
                LockTriggerModeDict.TryGetValue(ModbusCommon.NumToEnum<LockTriggerMode>(modbusTransaction.RegValues[0] % 256), out var value2);
                ReaderLocalizationDict.TryGetValue(ModbusCommon.NumToEnum<ReaderLocalization>(modbusTransaction.RegValues[1] / 256), out var value3);
                LockControlModeDict.TryGetValue(ModbusCommon.NumToEnum<LockControlMode>(modbusTransaction.RegValues[1] % 256), out var value4);
                
                // Registers 4 to 7 rebuild the first MASTER card code by shifting in 16 bits at a
                // time, the reverse of CodeToRecords. For example, 0, 0x12, 0x3456 and 0x789A give
                // 0x123456789A. Registers 8 to 11 and 12 to 15 are built the same way.
                long masterCard = 0;
                for (var i = 4; i <= 7; i++)
                    masterCard = (masterCard * 65536) + modbusTransaction.RegValues[i];

                long masterCard2 = 0;
                for (var i = 8; i <= 11; i++)
                    masterCard2 = (masterCard2 * 65536) + modbusTransaction.RegValues[i];

                long specialCard = 0;
                for (var i = 12; i <= 15; i++)
                    specialCard = (specialCard * 65536) + modbusTransaction.RegValues[i];

                // Register 16 holds the buzzer modes, control in the high byte and alarm in the
                // low byte.
                BuzzerSettingControlModeDict.TryGetValue(ModbusCommon.NumToEnum<BuzzerSettingControlMode>(modbusTransaction.RegValues[16] / 256), out var value9);
                BuzzerSettingAlarmModeDict.TryGetValue(ModbusCommon.NumToEnum<BuzzerSettingAlarmMode>(modbusTransaction.RegValues[16] % 256), out var value10);

                // Times are stored in tenths of a second, so a register of 50 shows as 5. X10
                // shows each card as at least ten hex digits, with leading zeros.
                readerInfo = new List<ReaderInfo>
                {
                    new ReaderInfo(parametr1, value1, ""),
                    new ReaderInfo(parametr2, value2, ""),
                    new ReaderInfo(parametr3, value3, ""),
                    new ReaderInfo(parametr4, value4, ""),
                    new ReaderInfo(parametr5, string.Format(@"{0}", modbusTransaction.RegValues[2] * 0.1), ""),
                    new ReaderInfo(parametr6, string.Format(@"{0}", modbusTransaction.RegValues[3] * 0.1), ""),
                    new ReaderInfo(parametr7, string.Format(@"{0}", masterCard.ToString("X10")), ""),
                    new ReaderInfo(parametr8, string.Format(@"{0}", masterCard2.ToString("X10")), ""),
                    new ReaderInfo(parametr9, string.Format(@"{0}", specialCard.ToString("X10")), ""),
                    new ReaderInfo(parametr10, value9, ""),
                    new ReaderInfo(parametr11, value10, "")
                };
            }
            else
            {
                readerInfo = null;
            }
            return result;
        }

        public static bool ReadReaderInfo(string comPort, string password, out List<ReaderInfo> readerInfo)
        {
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttReaderInfo
            };

            var result = Program.MainController.ProcessConfigRequest(ref modbusTransaction);
            if (result)
            {
                ReaderInformationDict.TryGetValue(ReaderInformation.ReaderModel, out var parametr1);
                ReaderInformationDict.TryGetValue(ReaderInformation.Firmware, out var parametr2);
                ReaderInformationDict.TryGetValue(ReaderInformation.SerialNumber, out var parametr3);
                ReaderInformationDict.TryGetValue(ReaderInformation.RandomValue, out var parametr4);
                ReaderInformationDict.TryGetValue(ReaderInformation.ProcessorId, out var parametr5);

                var value1 = "";
                // Registers 0 to 5 give the model as 24 hex digits, four per register.
                for (var i = 0; i <= 5; i++)
                    value1 = value1 + modbusTransaction.RegValues[i].ToString("X4");

                // Registers 8 and 9 form a 32-bit serial number, shown as at least eight hex
                // digits.
                long value3 = 0;
                for (var i = 8; i <= 9; i++)
                    value3 = (value3 * 65536) + modbusTransaction.RegValues[i];

                // Registers 11 to 15 give the processor ID as 20 hex digits.
                var value5 = "";
                for (var i = 11; i <= 15; i++)
                    value5 = value5 + modbusTransaction.RegValues[i].ToString("X4");

                // Firmware is the four bytes of registers 6 and 7, high byte first, joined with
                // dots: 0x0102 and 0x0304 give 1.2.3.4. Register 10 is the random value, shown as
                // four hex digits.
                readerInfo = new List<ReaderInfo>
                {
                    new ReaderInfo(parametr1, value1, ""),
                    new ReaderInfo(parametr2, string.Format(@"{0}", modbusTransaction.RegValues[6] / 256) + string.Format(@".{0}", modbusTransaction.RegValues[6] % 256) + string.Format(@".{0}", modbusTransaction.RegValues[7] / 256) + string.Format(@".{0}", modbusTransaction.RegValues[7] % 256), ""),
                    new ReaderInfo(parametr3, value3.ToString("X8"), ""),
                    new ReaderInfo(parametr4, modbusTransaction.RegValues[10].ToString("X4"), ""),
                    new ReaderInfo(parametr5, value5, "")
                };
            }
            else
            {
                readerInfo = null;
            }
            return result;
        }

        public static bool ReadCodes(string comPort, string password, out List<ReaderCode> codeList)
        {
            //najpierw ustawiamy indeks write na pierwszy kod -> nadpiszemy wszystkie kody
            WriteCodeWriteIndex(comPort, password, 0);

            //read index na pierwszy kod
            var result = WriteCodeReadIndex(comPort, password, 0);

            // Only the result of resetting the read index decides whether codes are read. The
            // result of the write index reset before it is not checked.
            if (result)
            {
                var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
                {
                    TransactionType = ModbusTransaction.ModbusTranType.MttReadCodes
                };

                result = Program.MainController.ProcessConfigRequest(ref modbusTransaction);
                if (result)
                {
                    codeList = new List<ReaderCode>();

                    // Each code takes 16 registers. The number of records comes from how many
                    // registers the request returned, and integer division drops any trailing
                    // partial record.
                    for (var index = 0; index < (modbusTransaction.RegValues.Length / 16); index++)
                    {
                        var hexRecord = "";
                        for (var reg = 0; reg < 16; reg++)
                            hexRecord = hexRecord + modbusTransaction.RegValues[16 * index + reg].ToString("X4");

                        // The 16 registers become 64 hex characters. Characters 6 to 15 are the
                        // last ten hex digits of the four code registers, which is the low 40 bits
                        // of the code. Ten F digits mark an empty slot, which is skipped.
                        var codeHex = hexRecord.Substring(6, 10);
                        if (codeHex != @"FFFFFFFFFF") //kod
                        {
                            // Characters 16 to 63 are registers 4 to 15, the 24 bytes of user
                            // name. The slot position is kept as the code's index, so skipped
                            // empty slots leave gaps in the numbering.
                            var userInfo = ModbusCommon.HexStr2Char(hexRecord.Substring(16, 48));
                            codeList.Add(new ReaderCode(index, codeHex, userInfo));
                        }
                    }
                }
                else
                {
                    codeList = null;
                }
            }
            else
            {
                codeList = null;
            }
            return result;
        }

        /// <summary>
        /// Resets both code indexes, then writes the whole list as consecutive 16-register records
        /// in one request.
        /// </summary>
        public static bool WriteCodes(string comPort, string password, List<ReaderCode> codeList)
        {
            // The result of the read index reset is ignored; only the write index reset must
            // succeed before the codes are sent. A null codeList throws at codeList.Count, and an
            // empty one sends zero registers.
            WriteCodeReadIndex(comPort, password, 0);
            if (WriteCodeWriteIndex(comPort, password, 0) == false)
                return false;

            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttWriteCodes,
                RegValues = new int[codeList.Count * 16]
            };

            for (var index = 0; index < codeList.Count; index++)
            {
                // Each record is laid out the way ReadCodes reads it: four code registers from the
                // hex code, then twelve registers of user name. A null UserInfo throws inside
                // UserStringToRecords.
                var code = CodeHexToRecords(codeList[index].Code);
                var userInfo = UserStringToRecords(codeList[index].UserInfo);
                modbusTransaction.RegValues[16 * index] = code[0];
                modbusTransaction.RegValues[16 * index + 1] = code[1];
                modbusTransaction.RegValues[16 * index + 2] = code[2];
                modbusTransaction.RegValues[16 * index + 3] = code[3];
                modbusTransaction.RegValues[16 * index + 4] = userInfo[0];
                modbusTransaction.RegValues[16 * index + 5] = userInfo[1];
                modbusTransaction.RegValues[16 * index + 6] = userInfo[2];
                modbusTransaction.RegValues[16 * index + 7] = userInfo[3];
                modbusTransaction.RegValues[16 * index + 8] = userInfo[4];
                modbusTransaction.RegValues[16 * index + 9] = userInfo[5];
                modbusTransaction.RegValues[16 * index + 10] = userInfo[6];
                modbusTransaction.RegValues[16 * index + 11] = userInfo[7];
                modbusTransaction.RegValues[16 * index + 12] = userInfo[8];
                modbusTransaction.RegValues[16 * index + 13] = userInfo[9];
                modbusTransaction.RegValues[16 * index + 14] = userInfo[10];
                modbusTransaction.RegValues[16 * index + 15] = userInfo[11];
            }

            return Program.MainController.ProcessConfigRequest(ref modbusTransaction);
        }

        /// <summary>
        /// Sends the restore-defaults command word and, if that succeeds, the save command word.
        /// The result is false if either step fails.
        /// </summary>
        public static bool RestoreDefaults(string comPort, string password)
        {
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttRestoreDefaults,
                InputValues = new[] { SeltenoCommandValues[SeltenoCommands.RestoreDefaults] }
            };

            var result = Program.MainController.ProcessConfigRequest(ref modbusTransaction);
            if (result == false)
                return false;

            // The same transaction object is reused with its type and command word replaced. This
            // save runs only after the restore succeeded.
            modbusTransaction.TransactionType = ModbusTransaction.ModbusTranType.MttConfigurationSave;
            modbusTransaction.InputValues = new[] { SeltenoCommandValues[SeltenoCommands.ConfigurationSave] };
            return Program.MainController.ProcessConfigRequest(ref modbusTransaction);
        }
            
        /// <summary>
        /// Sends the ReleaseLockTrigger command word. No save follows.
        /// </summary>
        public static bool ReleaseLockTrigger(string comPort, string password)
        {
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttReleaseLockTrigger,
                InputValues = new[] { SeltenoCommandValues[SeltenoCommands.ReleaseLockTrigger] }
            };

            return Program.MainController.ProcessConfigRequest(ref modbusTransaction);
        }

        /// <summary>
        /// Sends the EventMaskClear command word. No save follows.
        /// </summary>
        public static bool EventMaskClear(string comPort, string password)
        {
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttEventMaskClear,
                InputValues = new[] { SeltenoCommandValues[SeltenoCommands.EventMaskClear] }
            };

            return Program.MainController.ProcessConfigRequest(ref modbusTransaction);
        }

        /// <summary>
        /// Sends the CodesClear command word. No save follows.
        /// </summary>
        public static bool CodesClear(string comPort, string password)
        {
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttCodesClear,
                InputValues = new[] { SeltenoCommandValues[SeltenoCommands.CodesClear] }
            };

            return Program.MainController.ProcessConfigRequest(ref modbusTransaction);
        }

        /// <summary>
        /// The configuration and password writes in this class call this after a successful write,
        /// and its result becomes their return value.
        /// </summary>
        public static bool ConfigurationSave(string comPort, string password)
        {
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttConfigurationSave,
                InputValues = new[] { SeltenoCommandValues[SeltenoCommands.ConfigurationSave] }
            };

            return Program.MainController.ProcessConfigRequest(ref modbusTransaction);
        }
            
        /// <summary>
        /// Sets both indexes in one request, read index first, the order of the two registers in
        /// RegCodeIndexAddress.
        /// </summary>
        public static bool WriteCodeIndex(string comPort, string password, int userReadNo, int userWriteNo)
        {
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttWriteCodeIndex,
                InputValues = new[] { userReadNo, userWriteNo }
            };

            return Program.MainController.ProcessConfigRequest(ref modbusTransaction);
        }

        /// <summary>
        /// Sets only the read index. ReadCodes and WriteCodes call this with 0 before a transfer.
        /// </summary>
        public static bool WriteCodeReadIndex(string comPort, string password, int userReadNo)
        {
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttWriteCodeReadIndex,
                InputValues = new[] { userReadNo }
            };

            return Program.MainController.ProcessConfigRequest(ref modbusTransaction);
        }

        /// <summary>
        /// Sets only the write index. ReadCodes and WriteCodes call this with 0 before a transfer.
        /// </summary>
        public static bool WriteCodeWriteIndex(string comPort, string password, int userWriteNo)
        {
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttWriteCodeWriteIndex,
                InputValues = new[] { userWriteNo }
            };

            return Program.MainController.ProcessConfigRequest(ref modbusTransaction);
        }

        /// <summary>
        /// A null reader returns false before any request is sent.
        /// </summary>
        public static bool WriteConfiguration(string comPort, Reader reader)
        {
            if (reader == null)
                return false;

            // Each card's hex string becomes four registers, matching registers 4 to 15 as
            // ReadConfiguration reads them.
            var masterCard = CodeHexToRecords(reader.MasterCard1);
            var masterCard2 = CodeHexToRecords(reader.MasterCard2);
            var specialCard = CodeHexToRecords(reader.SpecialCard);

            // The 17 values follow ReadConfiguration's layout: paired settings go into registers
            // 0, 1 and 16 as high * 256 + low, and times are multiplied by 10. Because ?? binds
            // looser than + and *, a null operand makes the whole register 0. For example, Wiegand
            // 1 with trigger 1 gives 257, and a 5 s trigger time gives 50.
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, reader.Password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttWriteConfiguration,
                InputValues = new[] { (int?)reader.WiegandSignalMode * 256 + (int?)reader.TriggerMode ?? 0, (int?)reader.ReaderLocalization * 256 + (int?)reader.LockMode ?? 0,
                                       10 * (int?)reader.LockTriggerTime ?? 0, 10 * (int?)reader.DoorOpenMaxTime ?? 0, masterCard[0], masterCard[1], masterCard[2], masterCard[3],
                                       masterCard2[0], masterCard2[1], masterCard2[2], masterCard2[3], specialCard[0], specialCard[1], specialCard[2], specialCard[3],
                                       (int?)reader.BuzzerControlMode * 256 + (int?)reader.BuzzerAlarmMode ?? 0}
            };
            // && means ConfigurationSave runs only after the write succeeded. Both steps use
            // reader.Password.
            return Program.MainController.ProcessConfigRequest(ref modbusTransaction) && ConfigurationSave(comPort, reader.Password);
        }

        /// <summary>
        /// Sends the new password packed into eight registers, using the given password for the
        /// transaction. On success it saves the configuration with that same given password.
        /// </summary>
        public static bool PasswordSet(string comPort, string password, string newPassword)
        {
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttPasswordSet,
                InputValues = PasswordStringToRecords(newPassword)
            };

            return Program.MainController.ProcessConfigRequest(ref modbusTransaction) && ConfigurationSave(comPort, password);
        }

        /// <summary>
        /// Writes eight zero registers through the same password-set transaction type, then saves
        /// the configuration on success.
        /// </summary>
        public static bool PasswordClear(string comPort, string password)
        {
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttPasswordSet,
                InputValues = PasswordStringToRecords("")
            };

            return Program.MainController.ProcessConfigRequest(ref modbusTransaction) && ConfigurationSave(comPort, password);
        }

        //Ustawienie domyślnego hasła
        public static bool PasswordDefault(string comPort, string password)
        {
            // The first request reads the five ID registers. Their ten bytes, high byte first,
            // start the 12-byte MD5 input.
            var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, password)
            {
                TransactionType = ModbusTransaction.ModbusTranType.MttReaderId
            };

            if (Program.MainController.ProcessConfigRequest(ref modbusTransaction) == false)
                return false;

            // The last two bytes stay zero until the random register is read.
            var md5Data = new byte[]
            {
                (byte) (modbusTransaction.RegValues[0] / 256), (byte) (modbusTransaction.RegValues[0] % 256),
                (byte) (modbusTransaction.RegValues[1] / 256), (byte) (modbusTransaction.RegValues[1] % 256),
                (byte) (modbusTransaction.RegValues[2] / 256), (byte) (modbusTransaction.RegValues[2] % 256),
                (byte) (modbusTransaction.RegValues[3] / 256), (byte) (modbusTransaction.RegValues[3] % 256),
                (byte) (modbusTransaction.RegValues[4] / 256), (byte) (modbusTransaction.RegValues[4] % 256),
                0x00, 0x00
            };

            //random
            modbusTransaction.TransactionType = ModbusTransaction.ModbusTranType.MttReaderRandomAddress;
            // The same transaction is reused with a new type. Its RegValues[0] afterwards is taken
            // as the random word.
            if (Program.MainController.ProcessConfigRequest(ref modbusTransaction) == false)
                return false;
            
            // The random word goes in low byte first: 0x1234 puts 0x34 at index 10 and 0x12 at
            // index 11, the reverse of the ID byte order.
            md5Data[11] = (byte)(modbusTransaction.RegValues[0] / 256);
            md5Data[10] = (byte)(modbusTransaction.RegValues[0] % 256);

            //HASH
            byte[] hash;
            // The 16-byte hash is XORed with Md5Factor inside the using block, before the MD5
            // object is disposed.
            using (var md5 = MD5.Create())
            {
                hash = md5.ComputeHash(md5Data);
            
            for (var i = 0; i < hash.Length; i++)
                hash[i] = (byte)(hash[i] ^ Md5Factor[i]);
            }

            // Packs the hash two bytes to a register, high byte first, into the eight registers
            // that RegAccessOrDefault covers.
            modbusTransaction.TransactionType = ModbusTransaction.ModbusTranType.MttAccessOrDefault;
            modbusTransaction.InputValues = new[]
            {
                hash[0] * 256 + hash[1],
                hash[2] * 256 + hash[3],
                hash[4] * 256 + hash[5],
                hash[6] * 256 + hash[7],
                hash[8] * 256 + hash[9],
                hash[10] * 256 + hash[11],
                hash[12] * 256 + hash[13],
                hash[14] * 256 + hash[15]
            };

            // ConfigurationSave runs only after a successful write, and the result is true only if
            // both succeed.
            return Program.MainController.ProcessConfigRequest(ref modbusTransaction) && ConfigurationSave(comPort, password);
        }

        public static bool ReadCodeValue(string comPort, int baudRate, Reader reader, out string codeValue)
        {
            codeValue = "";
            // A null reader returns false and leaves codeValue as an empty string.
            if (reader == null)
                return false;

            try
            {
                // The request uses DefBaudRate. The baudRate argument goes only to FormCardRead.
                var modbusTransaction = new ModbusTransaction(comPort, DefBaudRate, DefDevAddress, reader.Password)
                {
                    TransactionType = ModbusTransaction.ModbusTranType.MttCodeValue
                };

                if (Program.MainController.ProcessConfigRequest(ref modbusTransaction) == false)
                    return false;

                //wait time
                var timeout = modbusTransaction.RegValues[1] % 256;

                // The dialog's timeout is the low byte of RegValues[1], so 0x0A1E gives 30. A true
                // result only means the dialog ran; codeValue tells whether a code came back.
                using (var fcr = new FormCardRead(reader, timeout, comPort, baudRate))
                {
                    // A cancelled read gives null, which the callers take as "leave the field".
                    codeValue = fcr.ShowDialog() == System.Windows.Forms.DialogResult.OK ? fcr.CodeValue : null;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the request or the dialog, is shown in FormError and
                // reported as false.
                var fe = new FormError();
                fe.ShowDialog(ex);
                return false;
            }
        }
    }
}
