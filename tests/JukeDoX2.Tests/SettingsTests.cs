using System.Configuration;
using JukeDoX2.Settings;
using Xunit;

namespace JukeDoX2.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void VoiceSettingSavedIsReadBackByANewInstanceAndTheOtherSettingsKeepTheirValues()
        {
            var before = new VoiceSetting();
            var app = new ApplicationSetting();
            try
            {
                var vs = new VoiceSetting();
                vs.so_speed = before.so_speed == 9 ? 4u : 9u;
                vs.so_fast = before.so_fast == 1.5 ? 0.5 : 1.5;
                vs.so_sapi = !before.so_sapi;
                vs.so_spvoice = before.so_spvoice + "x";
                vs.SettingSave();

                // Drop the values held in memory, so the new instance reads what Save wrote.
                var settings = (ApplicationSettingsBase)typeof(VoiceSetting).Assembly
                    .GetType("JukeDoX2.Properties.Settings").GetProperty("Default").GetValue(null);
                settings.Reload();

                var read = new VoiceSetting();
                Assert.Equal(vs.so_speed, read.so_speed);
                Assert.Equal(vs.so_fast, read.so_fast);
                Assert.Equal(vs.so_sapi, read.so_sapi);
                Assert.Equal(vs.so_spvoice, read.so_spvoice);

                var appRead = new ApplicationSetting();
                Assert.Equal(app.app_playlist_name, appRead.app_playlist_name);
                Assert.Equal(app.app_text_highlight_color, appRead.app_text_highlight_color);
                Assert.Equal(app.app_view_warning, appRead.app_view_warning);
            }
            finally
            {
                before.SettingSave();
            }
        }
    }
}
