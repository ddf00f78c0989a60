/*
 * xUnit tests of the combo helpers reached through Glob. They fill combo boxes from the loaded
 * language's lists, select an item by value, and read the value and text back. One test checks
 * that a language switch re-texts a combo without losing its value. The last test opens the key
 * settings form from MainFrm through the Ui helper, and checks that a mode chosen in a grid cell
 * editor reaches MainFrm.CurrRadio at once.
 */
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using Xunit;

namespace ZENTANIX.Tests
{
    // Combos filled from Comb_<lang>.xml through Glob, as the forms fill them.
    public class ComboTests
    {
        /// <summary>
        /// Each combo is placed on a form and set to DropDownList, the way the forms' combos are,
        /// before a list is built into it.
        /// </summary>
        static ComboBox NewCombo(Form owner)
        {
            ComboBox cmb = new ComboBox();
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            owner.Controls.Add(cmb);
            return cmb;
        }

        [Fact]
        public void ChannelTypeKeepsItsValueAndTurnsEnglish()
        {
            using (Form f = new Form())
            {
                ComboBox cmb = NewCombo(f);
                // The finally puts zh-CN back even if an assert fails, because Glob's lists are
                // static and the later tests expect the Chinese ones.
                try
                {
                    Glob.ReloadResource("zh-CN");
                    Glob.Comb.ConstructCombox(cmb, "ChannelType", false);
                    Glob.Comb.SetSelectedItem(cmb, ComboxUtil.ComboFieldType.Value, "1");
                    Assert.Equal("1", Glob.Comb.GetSelectedValue(cmb));
                    Assert.Equal("数字", cmb.Text);

                    // the forms' language switch: reload the lists, rebuild each combo keeping its value
                    Glob.ReloadResource("en-US");
                    Glob.UpdateCombobox(new[] { cmb }, "ChannelType");
                    Assert.Equal("1", Glob.Comb.GetSelectedValue(cmb));
                    Assert.Equal("Digital", cmb.Text);
                }
                finally { Glob.ReloadResource("zh-CN"); }
            }
        }

        [Fact]
        public void UnknownValueLeavesNoSelectionAndGlobListsReadBack()
        {
            using (Form f = new Form())
            {
                ComboBox freq = NewCombo(f);
                Glob.ReloadResource("zh-CN");
                Glob.Comb.ConstructCombox(freq, "FreqRange", false);
                // 9 is not a value in the FreqRange list, so nothing is selected (index -1) and
                // the value read back is an empty string.
                Glob.Comb.SetSelectedItem(freq, ComboxUtil.ComboFieldType.Value, "9");
                Assert.Equal(-1, freq.SelectedIndex);
                Assert.Equal("", Glob.Comb.GetSelectedValue(freq));

                // a list Glob binds itself (DictionaryEntry, members "key"/"value")
                ComboBox tot = NewCombo(f);
                Glob.ConstructTOTTime(tot);
                Glob.Comb.SetSelectedItem(tot, ComboxUtil.ComboFieldType.Value, "6");
                Assert.Equal("6", Glob.Comb.GetSelectedValue(tot));
                Assert.Equal("60", tot.Text);
            }
        }

        // Settings > keys: a one-touch call's mode picked in the grid is stored at once and opens/closes the other cells.
        [Fact]
        public void OneTouchModePickedInTheKeyGridIsStored()
        {
            // Ui.Stop runs in the finally so the main form is closed even when an assertion fails.
            MainFrm main = Ui.Start();
            try
            {
                Ui.Click(main, "menuItemClicked", "menuBtnKey");
                WfmBtnSet keys = main.MdiChildren.OfType<WfmBtnSet>().First(f => f.Visible);
                DataGridView grid = Ui.Get<Panel>(keys, "plOneTouchCall").Controls.OfType<DataGridView>().Single();
                Assert.Equal(5, grid.Rows.Count);
                // This check makes sure the later assert sees a change made by the grid, not a
                // preset value.
                Assert.NotEqual(2, MainFrm.CurrRadio.OneTouchCall[0].CallMode);

                grid.CurrentCell = grid.Rows[0].Cells[1];
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedIndex = 2; // DTMF
                // The asserts below expect the mode stored and the cells' ReadOnly updated once
                // pending UI work has run, so the pump has to come first.
                Ui.Pump();

                Assert.Equal(2, MainFrm.CurrRadio.OneTouchCall[0].CallMode);
                Assert.True(grid.Rows[0].Cells[2].ReadOnly);
                Assert.False(grid.Rows[0].Cells[4].ReadOnly);
            }
            finally { Ui.Stop(main); }
        }
    }
}
