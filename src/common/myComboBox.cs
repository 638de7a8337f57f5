/*
 * Holds ComboBox entries that carry an index, two numeric keys and display text, with static
 * helpers that select or find entries in a ComboBox by those numbers.
 */
using System;
using System.Windows.Forms;

namespace Common
{
    public class myComboBox
    {
        public long Index { get; set; }
        public long Key { get; set; }
        public long Key2 { get; set; }
        public string Value { get; set; }

        public myComboBox()
        { }
        public override string ToString()
        { return this.Value; }

        /// <summary>
        /// The loop never stops early, so if keys repeat, the last match is selected. With no
        /// match, the selection stays as it was.
        /// </summary>
        public static void selectItemByKey(int key, ComboBox cmb)
        {
            foreach (myComboBox item in cmb.Items)
            {
                if (item.Key.Equals(key)) cmb.SelectedItem = item;
            }
        }
        public static void selectItemByKey2(int key2, ComboBox cmb)
        {
            foreach (myComboBox item in cmb.Items)
            {
                if (item.Key2.Equals(key2)) cmb.SelectedItem = item;
            }
        }
        public static myComboBox selectedindex(int index, ComboBox cmb)
        {
            foreach (myComboBox item in cmb.Items)
            {
                if (item.Index.Equals(index))
                    return item;
            }
            // With no match, this returns a blank entry whose numbers are zero, not null.
            return new myComboBox();
        }

    }
}
