using System;
using System.Windows.Forms;
using USBHandleKeyBoard_14.Model;
using Xunit;

public class KeyEditTests
{
    // The press-mode group is cut short only when radioButton4 itself is hidden: after the start
    // (the form is hidden while it loads) and after a language change on the mouse tab, lock mode
    // (radioButton4) still lies inside groupBox3.
    [Fact]
    public void LockModeStaysInsideItsGroup()
    {
        using (FormHarness h = new FormHarness(null))
        {
            GroupBox groupBox3 = h.Field<GroupBox>("groupBox3");
            RadioButton radioButton4 = h.Field<RadioButton>("radioButton4");
            Assert.True(h.Until(() => h.Field<TextBox>("key6").Text != ""));
            Assert.True(groupBox3.Height >= radioButton4.Bottom);
            h.Field<TabControl>("tabControl1").SelectedIndex = 1;
            h.Field<ComboBox>("comboBox1").SelectedIndex = 1;
            Assert.True(groupBox3.Height >= radioButton4.Bottom);
        }
    }

    // With c typed and Ctrl ticked the box shows "c+ctrl"; selecting it again keeps Ctrl ticked,
    // and the Japanese key 変換 replaces the C alone (not the one in Ctrl); so does the special key
    // Tab after c is typed and Ctrl ticked again.
    [Fact]
    public void ModifiersSurviveReselectingAndReplacingTheKey()
    {
        using (FormHarness h = new FormHarness("2MOS3_V3.6"))
        {
            TextBox box1 = h.Field<TextBox>("MOS3_TBX_01"), box2 = h.Field<TextBox>("MOS3_TBX_02");
            Assert.True(h.Until(() => box1.Text != ""));
            box1.Focus();
            h.Call("txtkey1_KeyUp", box1, new KeyEventArgs(Keys.C));
            CheckBox ctrl = h.Field<CheckBox>("checkBox2");
            ctrl.Checked = true;
            h.Call("ckbAlt_Click", ctrl, EventArgs.Empty);
            Assert.Equal("c+ctrl", box1.Text);

            h.Call("key_Enter", box2, EventArgs.Empty);
            h.Call("key_Enter", box1, EventArgs.Empty);
            Assert.True(ctrl.Checked);
            h.Call("key_MouseClick", box1, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(ctrl.Checked);
            CheckBox henkan = h.Field<CheckBox>("checkBox25");
            henkan.Checked = true;
            h.Call("checkBox25_Click", henkan, EventArgs.Empty);
            Assert.Equal("変換+Ctrl", ((KeyModel)box1.Tag).Keychangtext);
            h.Call("txtkey1_KeyUp", box1, new KeyEventArgs(Keys.C));
            h.Call("ckbAlt_Click", ctrl, EventArgs.Empty);
            h.Field<ComboBox>("comboBox2").SelectedItem = "Tab";
            Assert.Equal("Tab+Ctrl", ((KeyModel)box1.Tag).Keychangtext);
            Assert.Equal("", h.Dialogs);
        }
    }
}
