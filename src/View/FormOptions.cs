using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Selteno.Util;

namespace Selteno.View
{
    /// <summary>
    /// Pages of the option tree on the left, the options of the chosen page on the right; OK
    /// keeps the changes and saves them.
    /// </summary>
    public partial class FormOptions : Form
    {
        private readonly Dictionary<OptionSet, Control> _optionControls = new Dictionary<OptionSet, Control>();
        private AppUtil.AppOption? _startPage;

        public FormOptions()
        {
            InitializeComponent();
        }

        public ApplicationOptions AppOptions { get; set; }

        public DialogResult ShowDialog(AppUtil.AppOption page)
        {
            _startPage = page;
            return ShowDialog();
        }

        private void FormOptions_Load(object sender, EventArgs e)
        {
            Text = AppOptions.DisplayName;
            foreach (var page in AppOptions.OptionList.Values)
            {
                var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Visible = false };
                foreach (var option in page.OptionList.Values)
                {
                    var label = new Label { AutoSize = true, Margin = new Padding(3, 10, 3, 0) };
                    var control = CreateControl(label, option);
                    panel.Controls.Add(label);
                    panel.Controls.Add(control);
                    _optionControls.Add(option, control);
                }
                pnOptions.Controls.Add(panel);
                lbPages.Items.Add(new CheckListBoxItem(panel, page.DisplayName));
            }
            var startPage = _startPage.HasValue ? AppOptions.FindOption(_startPage.Value) : null;
            lbPages.SelectedIndex = startPage == null ? 0 : AppOptions.OptionList.Values.ToList().IndexOf(startPage);
        }

        private static Control CreateControl(Label label, OptionSet option)
        {
            switch (option.OptionType)
            {
                case AppUtil.OptionType.OtBool:
                    var checkBox = new CheckBox { AutoSize = true };
                    OptionSet.SetOptionControl(label, checkBox, option);
                    return checkBox;
                case AppUtil.OptionType.OtList:
                    var comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
                    OptionSet.SetOptionControl(label, comboBox, option);
                    return comboBox;
                case AppUtil.OptionType.OtPassword:
                    var maskedTextBox = new MaskedTextBox { PasswordChar = '*', Width = 300 };
                    OptionSet.SetOptionControl(label, maskedTextBox, option);
                    return maskedTextBox;
                default:
                    var textBox = new TextBox { Width = 400 };
                    OptionSet.SetOptionControl(label, textBox, option);
                    return textBox;
            }
        }

        private void lbPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (CheckListBoxItem item in lbPages.Items)
                ((Control)item.Value).Visible = item == lbPages.SelectedItem;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (var optionControl in _optionControls)
                {
                    var control = optionControl.Value;
                    optionControl.Key.Value = control is CheckBox checkBox ? checkBox.Checked.ToString()
                        : control is ComboBox comboBox ? comboBox.SelectedIndex.ToString()
                        : control.Text;
                }
                AppOptions.Save();
            }
            catch (Exception ex)
            {
                var frmError = new FormError();
                frmError.ShowDialog(ex);
            }
        }
    }
}
