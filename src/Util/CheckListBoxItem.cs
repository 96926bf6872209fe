/*
 * Pairs a value with its display text, so list controls show Text while code keeps Value. The
 * static GetItemIndex overloads search a ComboBox, ToolStripComboBox or ListBox for the first item
 * whose Value equals a given int.
 */
using System.Windows.Forms;

namespace Selteno.Util
{
    public class CheckListBoxItem
    {
        #region Properties

        public string Text { get; set; }

        public object Value { get; set; }

        #endregion

        #region Constructors

        public CheckListBoxItem()
        {
        }

        public CheckListBoxItem(object value, string text)
        {
            Value = value;
            Text = text;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns Text, so list controls that render items through ToString show the label instead
        /// of the type name.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// Linear search that returns the first matching index, or -1 if nothing matches. Every
        /// item must be a CheckListBoxItem whose Value holds a boxed int, or the casts throw.
        /// </summary>
        public static int GetItemIndex(ComboBox comboBox, int value)
        {
            for (var i = 0; i < comboBox.Items.Count; i++)
            {
                if ((int)((CheckListBoxItem)comboBox.Items[i]).Value == value)
                {
                    return i;
                }
            }

            return -1;
        }

        public static int GetItemIndex(ToolStripComboBox comboBox, int value)
        {
            for (var i = 0; i < comboBox.Items.Count; i++)
            {
                if ((int)((CheckListBoxItem)comboBox.Items[i]).Value == value)
                {
                    return i;
                }
            }

            return -1;
        }

        public static int GetItemIndex(ListBox listBox, int value)
        {
            for (var i = 0; i < listBox.Items.Count; i++)
            {
                if ((int)((CheckListBoxItem)listBox.Items[i]).Value == value)
                {
                    return i;
                }
            }

            return -1;
        }

        #endregion
    }
}
