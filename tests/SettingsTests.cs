/*
 * Covers what WebCommunication keeps between calls: stored credentials, default settings, per-step
 * data merged with the settings, and the InstanceData singleton. StoredCredentials reads the raw
 * userCredentials value from the program's Settings.Default by reflection, to see what is actually
 * kept. The settings store and InstanceData are shared with the other App tests, so tests reset
 * them with updateDefaultSettings("") or InstanceData.CleanUp where they need a clean start.
 */
using Newtonsoft.Json.Linq;
using WirtualnaDrukarka.Communication.Data;
using WirtualnaDrukarka.GUI;
using Xunit;

namespace WirtualnaDrukarka.Tests
{
    [Collection("App")]
    public class SettingsTests
    {
        private const string AuthData = "{\"authData\":{\"login\":\"jan.kowalski\",\"password\":\"tajne123\"}}";

        private readonly AppFixture _app;

        public SettingsTests(AppFixture app)
        {
            _app = app;
        }

        private static string StoredCredentials()
        {
            object settings = typeof(MainForm).Assembly.GetType("WirtualnaDrukarka.Properties.Settings").GetProperty("Default").GetValue(null);
            return (string)settings.GetType().GetProperty("userCredentials").GetValue(settings);
        }

        [Fact]
        public void AuthDataIsStoredProtected()
        {
            _app.Call(() => _app.Page.updateDefaultAuthData(AuthData));

            Assert.Equal(AuthData, _app.Call(() => _app.Page.getDefaultAuthData()));
            // The same auth data comes back, yet the kept string never contains the password text.
            Assert.DoesNotContain("tajne123", StoredCredentials());
        }

        [Fact]
        public void SaveAuthDataSettingStoresOrClearsTheCredentials()
        {
            // Cleared first so settings from earlier tests do not change what is stored.
            _app.Call(() => _app.Page.updateDefaultSettings(""));
            _app.Call(() => _app.Page.updateInstanceData(AuthData));

            // saveAuthData true copies the instance's authData, set just above, into the stored
            // credentials. Values come back as strings, so true reads as "True".
            _app.Call(() => _app.Page.updateDefaultSettings("{\"settings\":{\"saveAuthData\":true,\"printColor\":\"bw\"}}"));
            Assert.Equal(AuthData, _app.Call(() => _app.Page.getDefaultAuthData()));
            Assert.Equal("{\"settings\":{\"saveAuthData\":\"True\",\"printColor\":\"bw\"}}", _app.Call(() => _app.Page.getDefaultSettings()));

            // Turning saveAuthData off empties the stored credentials.
            _app.Call(() => _app.Page.updateDefaultSettings("{\"settings\":{\"saveAuthData\":false}}"));
            Assert.Equal("", _app.Call(() => _app.Page.getDefaultAuthData()));

            _app.Call(() => _app.Page.updateDefaultSettings(""));
            Assert.Equal("", _app.Call(() => _app.Page.getDefaultSettings()));
        }

        [Fact]
        public void StepDataIsStoredAndMergedWithTheSettings()
        {
            _app.Call(() => _app.Page.updateDefaultSettings("{\"settings\":{\"printColor\":\"bw\"}}"));
            _app.Call(() => _app.Page.updateDefaultStepData("address", "{\"city\":\"Krakow\"}"));

            // false gives the step data as stored; true adds the current settings under a settings
            // key.
            Assert.Equal("{\"city\":\"Krakow\"}", _app.Call(() => _app.Page.getDefaultStepData("address", false)));
            JObject merged = JObject.Parse(_app.Call(() => _app.Page.getDefaultStepData("address", true)));
            Assert.Equal("Krakow", (string)merged["city"]);
            Assert.Equal("bw", (string)merged["settings"]["printColor"]);

            // A step that holds an older copy of the settings gets the current ones.
            _app.Call(() => _app.Page.updateDefaultStepData("address", "{\"city\":\"Krakow\",\"settings\":{\"printColor\":\"color\"}}"));
            merged = JObject.Parse(_app.Call(() => _app.Page.getDefaultStepData("address", true)));
            Assert.Equal("bw", (string)merged["settings"]["printColor"]);

            // Reaching the documentSent step clears the attachments; sent.pdf need not exist.
            InstanceData.Instance.AddAttachment("sent.pdf");
            _app.Call(() => _app.Page.updateDefaultStepData("CUR_ACTION", "{\"stepData\":{\"actionName\":\"documentSent\"}}"));
            Assert.Empty(InstanceData.Instance.AttachmentsData);
        }

        [Fact]
        public void InstanceDataTakesOnlyTheFieldsPresent()
        {
            InstanceData.CleanUp();
            _app.Call(() => _app.Page.updateInstanceData("{\"authData\":{\"login\":\"a\",\"password\":\"b\"},\"printInfo\":{\"isDuplex\":\"true\",\"addCoverPage\":\"1\"},\"requestId\":\"R1\"}"));
            // Only fields present are copied: login a, isDuplex true and requestId R1 survive,
            // while the password becomes c and addCoverPage becomes 0.
            _app.Call(() => _app.Page.updateInstanceData("{\"authData\":{\"password\":\"c\"},\"printInfo\":{\"addCoverPage\":\"0\"}}"));

            InstanceData instance = InstanceData.Instance;
            Assert.Equal("a", instance.authData.login);
            Assert.Equal("c", instance.authData.password);
            Assert.True(instance.printInfo.IsDuplex);
            Assert.Equal(0, instance.printInfo.AddCoverPage);
            Assert.Equal("R1", instance.requestId);
        }

        [Fact]
        public void StatusInfoDescribesTheLastError()
        {
            _app.Call(() => _app.Page.updateInstanceData("{\"requestId\":\"R2\"}"));
            // Removing an unknown id is recorded as error 24, which getStatusInfo reports along
            // with the current requestId; its values are strings.
            _app.Call(() => _app.Page.removeAttachment("no-such-id"));

            JObject status = JObject.Parse(_app.Call(() => _app.Page.getStatusInfo()));
            Assert.Equal("24", (string)status["errorInfo"]["code"]);
            Assert.Equal("Błąd operacji (obsługa załączników)", (string)status["errorInfo"]["desc"]);
            Assert.Equal("R2", (string)status["requestId"]);
            Assert.Equal("False", (string)status["newVersionAvailible"]);
        }

        [Fact]
        public void DocumentPreviewFormOpensWithItsIcon()
        {
            // The preview form is made, shown and closed on the window's thread, reporting whether
            // it became visible with an icon.
            Assert.True(_app.Call(() =>
            {
                DocumentPreviewForm preview = new DocumentPreviewForm();
                preview.Show();
                bool shown = preview.Visible && preview.Icon != null;
                preview.Close();
                return shown;
            }));
        }
    }
}
