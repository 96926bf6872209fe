/*
 * Builds a tree of named string options: each node keeps a Value, a display name looked up in
 * AppUtil.AppOptionDict and a child dictionary keyed by the option enum's name. Children are added
 * through AddOption and found anywhere below a node by FindOption's depth-first search. Typed
 * getters parse Value with TryParse and give the type's default when parsing fails. Static helpers
 * copy an option into a WinForms label and input control; the ComboBox helper lists the children
 * and reads Value as the selected position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selteno.Util
{
    public class OptionSet
    {
        public AppUtil.OptionType OptionType { get; }
        public OptionSet Parent { get; }

        /// <summary>
        ///     옵션 이름은, OptionEnum.ToString 을 디폴트로 사용
        /// </summary>
        protected string Name { get; set; }

        public string DisplayName { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// Set only by AddOption to the child count before insertion, so the first child gets "0"
        /// and the second "1".
        /// </summary>
        public string Index { get; private set; }
        public Dictionary<string, OptionSet> OptionList { get; set; }

        /// <summary>
        /// Ensures OptionList is never null; the protected constructor chains here first.
        /// </summary>
        private OptionSet()
        {
            OptionList = new Dictionary<string, OptionSet>();
        }

        protected OptionSet(OptionSet parent, string name, string displayName, AppUtil.OptionType optionType) : this()
        {
            OptionType = optionType;
            Parent = parent;
            Name = name;
            DisplayName = displayName;
        }

        /// <summary>
        /// The child's key is the enum's name, so adding the same AppOption twice to one node makes
        /// Dictionary.Add throw.
        /// </summary>
        public OptionSet AddOption(AppUtil.AppOption appOption, AppUtil.OptionType optionType, string value)
        {
            OptionSet option = new OptionSet(this, appOption.ToString(), AppUtil.AppOptionDict[appOption], optionType)
            {
                Value = value,
                Index = OptionList.Count.ToString(),
            };

            OptionList.Add(appOption.ToString(), option);

            return option;
        }

        public OptionSet AddOption(AppUtil.AppOption appOption, string value)
        {
            return AddOption(appOption, AppUtil.OptionType.OtString, value);
        }

        /// <summary>
        /// With no value given, the value is the same dictionary text used as the display name.
        /// </summary>
        public OptionSet AddOption(AppUtil.AppOption appOption)
        {
            string value = AppUtil.AppOptionDict[appOption];
            return AddOption(appOption, AppUtil.OptionType.OtString, value);
        }

        /// <summary>
        /// Searches children only, not this node: each child's key is checked, then that child's
        /// subtree, before the next child, so the first match in enumeration order wins; returns
        /// null when nothing matches.
        /// </summary>
        public OptionSet FindOption(AppUtil.AppOption appOption)
        {
            OptionSet findOption = null;

            foreach (KeyValuePair<string, OptionSet> optionSet in OptionList)
            {
                if (optionSet.Key == appOption.ToString())
                {
                    findOption = optionSet.Value;
                }

                if (findOption == null)
                {
                    findOption = optionSet.Value.FindOption(appOption);
                }

                if (findOption != null)
                {
                    break;
                }
            }

            return findOption;
        }

        public override string ToString()
        {
            return Value;
        }

        public string GetValue()
        {
            return Value;
        }

        public int GetValueInt()
        {
            // A failed parse, such as "abc" or null, leaves 0.
            int.TryParse(Value, out int value);

            return value;
        }

        public DateTime GetValueDateTime()
        {
            DateTime.TryParse(Value, out DateTime dateTime);

            return dateTime;
        }

        public bool GetValueBool()
        {
            // Only "true" or "false", in any letter case, parse; anything else gives false.
            bool.TryParse(Value, out bool boolValue);

            return boolValue;
        }

        #region Control Util

        public static void SetOptionControl(Label lb, TextBox tb, OptionSet option)
        {
            lb.Text = option.DisplayName;
            tb.Text = option.Value;
        }

        public static void SetOptionControl(Label lb, MaskedTextBox mtb, OptionSet option)
        {
            lb.Text = option.DisplayName;
            mtb.Text = option.Value;
        }

        /// <summary>
        /// Items are the child OptionSets, shown through ToString as their Value; this option's
        /// Value is the index to select, e.g. "2" picks the third child and non-numeric text picks
        /// 0, so it must be within the item count.
        /// </summary>
        public static void SetOptionControl(Label lb, ComboBox cmb, OptionSet option)
        {
            lb.Text = option.DisplayName;

            cmb.Items.Clear();

            foreach (KeyValuePair<string, OptionSet> op in option.OptionList)
            {
                cmb.Items.Add(op.Value);
            }

            int.TryParse(option.Value, out int value);
            cmb.SelectedIndex = value;
        }

        public static void SetOptionControl(Label lb, CheckBox cb, OptionSet option)
        {
            lb.Text = option.DisplayName;

            cb.Checked = option.GetValueBool();
        }

        public static void SetOptionControl(Label lb, DateTimePicker dtp, OptionSet option)
        {
            lb.Text = option.DisplayName;

            // A value that is not a date gives DateTime.MinValue, below the picker's MinDate: the
            // picker then keeps its own date.
            var dateTime = option.GetValueDateTime();
            if (dateTime >= dtp.MinDate)
                dtp.Value = dateTime;
        }

        #endregion
    }
}
