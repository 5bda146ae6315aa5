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
    // and the Japanese key 変換 replaces the C alone (not the one in Ctrl); c typed then keeps Ctrl,
    // and so does the special key Tab; Esc replaces the media key Vol+ whole.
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
            Assert.Equal("Ctrl+C", ((KeyModel)box1.Tag).Keychangtext);
            h.Field<ComboBox>("comboBox2").SelectedItem = "Tab";
            Assert.Equal("Ctrl+Tab", ((KeyModel)box1.Tag).Keychangtext);
            ((KeyModel)box1.Tag).Keychangtext = "Vol+";   // a media key: the '+' is part of its name
            h.Field<ComboBox>("comboBox2").SelectedItem = "Esc";
            Assert.Equal("Esc", ((KeyModel)box1.Tag).Keychangtext);
            Assert.Equal("", h.Dialogs);
        }
    }

    // On the 2MOS3 page no key box is selected after the start: opening a section, changing tabs
    // and ticking a Japanese key do nothing to a key.
    [Fact]
    public void EditorWorksBeforeAKeyIsSelected()
    {
        using (FormHarness h = new FormHarness("2MOS3_V3.6"))
        {
            Assert.True(h.Until(() => h.Field<TextBox>("MOS3_TBX_01").Text == "a"));
            h.Call("label_Click", h.Field<Button>("button6"), EventArgs.Empty);
            h.Field<TabControl>("tabControl1").SelectedIndex = 2;
            h.Call("checkBox25_Click", h.Field<CheckBox>("checkBox25"), EventArgs.Empty);
            Assert.Equal("a", h.Field<TextBox>("MOS3_TBX_01").Text);
        }
    }

    // A key shown by changeColor keeps the modifiers it ticks, even when showFlag is clear.
    [Fact]
    public void ShownKeyKeepsItsModifiers()
    {
        using (FormHarness h = new FormHarness(null))
        {
            TextBox key6 = h.Field<TextBox>("key6");
            Assert.True(h.Until(() => key6.Text != ""));
            typeof(USBHandleKeyBoard_14.NewForm).GetField("showFlag", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(h.Form, false);
            h.Call("changeColor", new KeyModel { Combin = 3, Func_code = "Ctrl", Key_code = "c", Keychangtext = "Ctrl+c" }, key6);
            Assert.True(h.Field<CheckBox>("checkBox2").Checked);
            Assert.Equal(2, ((KeyModel)key6.Tag).Combin);   // still the left mouse button
        }
    }
}
