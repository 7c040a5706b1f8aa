/*
 * Tests the JSON reader and the update check that relies on it. JsonParser reads one object from a
 * TextReader; with its flag true, any text after the object is an error, and with false it is left
 * unread. DoVersionCheck takes the server's JSON text, and the tests expect m_message and m_url to
 * be set only for a version newer than MainForm.m_strVersion. The network tests point AppUserAgent
 * at a one-shot HTTP server on loopback and then wait for the update dialog or a time limit.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using welsaVik.JSON;
using welsaVik.Net;
using Xunit;

namespace welsaVik.Tests
{
    public class UpdateTests
    {
        private static JsonObject Parse(string text)
        {
            // Strict mode is used, so trailing text after the closing brace throws.
            return new JsonParser(new StringReader(text), true).ParseObject();
        }

        [Fact]
        public void Json_ReadsNestedValuesAndEscapes()
        {
            // Covers every value kind, nested containers, an exponent number (-2.5e2 is -250),
            // every escape sequence and an empty key with an empty value.
            JsonObject jo = Parse(" {\"a\": {\"b\": [1, -2.5e2, true, false, null, \"x\", {}, []]},\n" +
                                  "\"s\": \"q\\\"\\\\\\/\\b\\f\\n\\r\\t\\u00e9\", \"\": \"\"} ");

            JsonArray items = (JsonArray)((JsonObject)jo["a"])["b"];
            Assert.Equal(8, items.Items.Count);
            Assert.Equal(1.0, ((JsonNumber)items.Items[0]).Value);
            Assert.Equal(-250.0, ((JsonNumber)items.Items[1]).Value);
            Assert.True(((JsonBoolean)items.Items[2]).Value);
            Assert.False(((JsonBoolean)items.Items[3]).Value);
            Assert.IsType<JsonNull>(items.Items[4]);
            // Strings are read back through ToString, which must give the unescaped text.
            Assert.Equal("x", items.Items[5].ToString());
            Assert.IsType<JsonObject>(items.Items[6]);
            Assert.Empty(((JsonArray)items.Items[7]).Items);
            Assert.Equal("q\"\\/\b\f\n\r\t\u00e9", jo["s"].ToString());
            Assert.Equal("", jo[""].ToString());
        }

        [Theory]
        [InlineData("")]
        [InlineData("[1]")]
        [InlineData("{\"a\":}")]
        [InlineData("{\"a\":1,}")]
        [InlineData("{\"a\" 1}")]
        [InlineData("{a:1}")]
        [InlineData("{\"a\":[1 2]}")]
        [InlineData("{\"a\":\"open}")]
        [InlineData("{\"a\":\"\\x\"}")]
        [InlineData("{\"a\":\"\\u12G4\"}")]
        [InlineData("{\"a\":01}")]
        [InlineData("{\"a\":1.}")]
        [InlineData("{\"a\":tru}")]
        [InlineData("{\"a\":1} x")]
        public void Json_MalformedTextThrows(string text)
        {
            Assert.Throws<System.FormatException>(() => Parse(text));
        }

        [Fact]
        public void Json_NotStrictLeavesTheRestUnread()
        {
            // Not strict, so parsing stops after the object and " x" is never read.
            JsonObject jo = new JsonParser(new StringReader("{\"a\":1} x"), false).ParseObject();
            Assert.Equal(1.0, ((JsonNumber)jo["a"]).Value);
        }

        [Fact]
        public void DoVersionCheck_SameOrOlderVersion_SetsNothing()
        {
            using (MainForm form = FormDriver.Open())
            {
                form.DoVersionCheck("{\"version\":\"" + MainForm.m_strVersion + "\",\"message\":\"m\",\"url\":\"u\"}");
                // Both the current version and 1.0.0 count as not newer, so neither call may set
                // the fields.
                form.DoVersionCheck("{\"version\":\"1.0.0\",\"message\":\"m\",\"url\":\"u\"}");
                Assert.Null(form.m_message);
                Assert.Null(form.m_url);
            }
        }

        /// <summary>
        /// Answers one request on a free loopback port with body, as the update server would.
        /// </summary>
        private static int ServeOnce(string body)
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint once
            // Start has run.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Thread thread = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream);
                    // Reads request header lines up to the blank line that ends them; nothing
                    // after that is read.
                    while (reader.ReadLine().Length > 0)
                    {
                    }
                    // Content-Length counts UTF-8 bytes, not characters, so the length stays right
                    // for non-ASCII bodies.
                    byte[] bytes = Encoding.UTF8.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: application/json\r\nContent-Length: " +
                        Encoding.UTF8.GetByteCount(body) + "\r\nConnection: close\r\n\r\n" + body);
                    stream.Write(bytes, 0, bytes.Length);
                }
                // The listener is stopped after the first client, so only one request is ever
                // answered.
                listener.Stop();
            });
            // Background, so a thread still waiting for a client does not keep the test process
            // alive.
            thread.IsBackground = true;
            thread.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        [Fact]
        public void CheckNewVersion_NewerVersionOnTheServer_ShowsUpdateForm()
        {
            using (MainForm form = FormDriver.Open())
            {
                int port = ServeOnce("{\"version\":\"9.0.0\",\"message\":\"Version 9 is out\",\"url\":\"http://download.example/\"}");
                string shown = null, url = null;
                FormDriver.CloseWhenShown<UpdateForm>(dialog =>
                {
                    shown = dialog.richTextMessage.Text;
                    url = dialog.m_URL;
                });

                // The answer reaches the form while the test waits, so PumpUntil runs with a limit
                // of 30 until the dialog callback has captured the message.
                new AppUserAgent("127.0.0.1", port, null).checkNewVersion();

                Assert.True(FormDriver.PumpUntil(() => shown != null, 30));
                Assert.Equal("Version 9 is out", shown);
                Assert.Equal("http://download.example/", url);
                // Besides showing the dialog, the form keeps the message and url in its own
                // fields.
                Assert.Equal("Version 9 is out", form.m_message.ToString());
                Assert.Equal("http://download.example/", form.m_url.ToString());
            }
        }

        [Fact]
        public void CheckNewVersion_NoServerOrBadAnswer_ShowsNothing()
        {
            using (MainForm form = FormDriver.Open())
            {
                // A port is bound and released at once to get one with no listener, so the
                // connection there fails.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                int closedPort = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();

                new AppUserAgent("127.0.0.1", closedPort, null).checkNewVersion();
                // A truncated JSON body must be tolerated without any dialog being shown.
                new AppUserAgent("127.0.0.1", ServeOnce("{\"version\":"), null).checkNewVersion();
                // The condition is never true, so this waits the full limit of 3, giving both
                // checks time to finish before asserting nothing was set.
                FormDriver.PumpUntil(() => false, 3);

                Assert.Null(form.m_message);
                Assert.Null(form.m_url);
            }
        }
    }
}
