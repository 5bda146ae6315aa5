using System.Linq;
using System.Windows.Forms;
using USBHandleKeyBoard_14;
using Xunit;

public class SettingFormTests
{
    // The radio constructor takes the unit (0 °C) and the close behaviour (0/1 close, 2 tray).
    [Theory]
    [InlineData(0, 1, "sheshiduRdiobtn", "closeRdiobtn")]
    [InlineData(1, 2, "huashiduRdiobtn", "minRdiobtn")]
    public void Load_checks_the_unit_and_close_buttons_it_was_given(int unit, int isClose, string unitButton, string closeButton)
    {
        using (var form = new settingForm((t, c) => { }, unit, isClose))
        {
            form.Show();
            Assert.True(((RadioButton)form.Controls.Find(unitButton, true)[0]).Checked);
            Assert.True(((RadioButton)form.Controls.Find(closeButton, true)[0]).Checked);
            Assert.Equal("设置", form.Text);
            form.Close();
        }
    }

    // The slider constructor shows the sliders (type 3: all three) set to the values it was given.
    [Fact]
    public void Slider_constructor_shows_the_sensitivities_it_was_given()
    {
        using (var form = new settingForm((a, b, c, t) => { }, 80, 120, 190, 3))
        {
            form.Show();
            Assert.Equal(new[] { 80, 120, 190 }, new[] { "trackBar1", "trackBar2", "trackBar3" }.Select(n => ((TrackBar)form.Controls.Find(n, true)[0]).Value));
            Assert.True(form.Controls.Find("trackBar1", true)[0].Visible);
            form.Close();
        }
    }
}
