using System.Windows.Forms;
using Xunit;

namespace demo_form.Tests
{
    public class WindowTests
    {
        [Fact]
        public void Window_opens_with_the_profile_loaded_and_setup_locked()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    Assert.Equal(new[] { "Connect to CONTROLLER as defined in init.txt?", "Connect to TRANSCEIVER as defined in init.txt" }, app.Boxes.ToArray());
                    Assert.True(app.Form.Visible);
                    Assert.False(app.Get<TabControl>("tabControl1").Enabled);
                    Assert.Equal("37.98", app.Text("textBox28"));
                    Assert.Equal("NORTH", app.Text("button20"));
                }
            });
        }
    }
}
