using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Selteno.Resources;

namespace Selteno.Util
{
    /// <summary>
    /// The program's options: pages of the tree hold the options, kept in an XML file as one
    /// element per option with its value.
    /// </summary>
    public class ApplicationOptions : OptionSet
    {
        public ApplicationOptions() : base(null, Res.Options, Res.Options, AppUtil.OptionType.OtPage)
        {
        }

        public string OptionFilePath { get; set; }

        /// <summary>
        /// Builds the option tree with its default values.
        /// </summary>
        public void SetDefault()
        {
            OptionList.Clear();

            var database = AddOption(AppUtil.AppOption.Database, AppUtil.OptionType.OtPage, "");
            database.AddOption(AppUtil.AppOption.DatabasePath, Path.Combine(Res.DataFolder, Res.DataFile));

            var readers = AddOption(AppUtil.AppOption.Readers, AppUtil.OptionType.OtPage, "");
            // The value is the Index of the chosen child; the child's value is the pause in ms.
            var sleepTime = readers.AddOption(AppUtil.AppOption.ModbusWriteReadSleepTime, AppUtil.OptionType.OtList, "1");
            sleepTime.AddOption(AppUtil.AppOption.WriteReadSleepTime20);
            sleepTime.AddOption(AppUtil.AppOption.WriteReadSleepTime50);
            sleepTime.AddOption(AppUtil.AppOption.WriteReadSleepTime100);
            sleepTime.AddOption(AppUtil.AppOption.WriteReadSleepTime200);
            sleepTime.AddOption(AppUtil.AppOption.WriteReadSleepTime500);
            readers.AddOption(AppUtil.AppOption.CheckConnectedReaders, AppUtil.OptionType.OtBool, true.ToString());
            readers.AddOption(AppUtil.AppOption.CheckEvents, AppUtil.OptionType.OtBool, true.ToString());
            readers.AddOption(AppUtil.AppOption.AutoLoadEvents, AppUtil.OptionType.OtBool, false.ToString());

            var email = AddOption(AppUtil.AppOption.Email, AppUtil.OptionType.OtPage, "");
            email.AddOption(AppUtil.AppOption.AutoSendEmail, AppUtil.OptionType.OtBool, false.ToString());
            email.AddOption(AppUtil.AppOption.EmailFromAddress, "");
            email.AddOption(AppUtil.AppOption.EmailFromPassword, AppUtil.OptionType.OtPassword, "");
        }

        /// <summary>
        /// Reads the saved values into the default tree; a missing file throws
        /// FileNotFoundException.
        /// </summary>
        public void Load()
        {
            if (!File.Exists(OptionFilePath))
                throw new FileNotFoundException(Res.OptionFile, OptionFilePath);

            SetDefault();
            foreach (var element in XDocument.Load(OptionFilePath).Root.Elements())
            {
                if (Enum.TryParse((string)element.Attribute("Name"), out AppUtil.AppOption appOption) && FindOption(appOption) != null)
                    FindOption(appOption).Value = (string)element.Attribute("Value");
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(OptionFilePath));
            new XDocument(new XElement("Options", Elements(this))).Save(OptionFilePath);
        }

        private static IEnumerable<XElement> Elements(OptionSet option)
        {
            return option.OptionList.SelectMany(o => new[] { new XElement("Option", new XAttribute("Name", o.Key), new XAttribute("Value", o.Value.Value ?? "")) }
                .Concat(Elements(o.Value)));
        }
    }
}
