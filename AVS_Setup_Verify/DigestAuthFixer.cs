/*
 * Fetches a resource over HTTP from a server that uses Digest authentication. GrabResponse first
 * sends a plain GET. When that fails with 401, it reads realm and nonce from the WWW-Authenticate
 * header, builds an MD5 answer in answer(), and repeats the GET with an Authorization header.
 * Every failure ends as an empty string, never an exception. The static setUseUnsafeHeaderParsing
 * changes a framework-wide parsing setting through reflection and is independent of any instance.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace AVS_Setup_Verify
{
    /// <summary>
    /// GET requests to the camera with HTTP Digest authentication (MD5, qop auth): the camera's 401
    /// challenge is answered with the given user and password.
    /// </summary>
    public class DigestAuthFixer
    {
        private readonly string host, user, password;
        /// <summary>
        /// The nc value sent: it is incremented before each authenticated retry on this instance,
        /// so the first is 00000001 and the second 00000002.
        /// </summary>
        private int nonceCount;

        public DigestAuthFixer(string host, string user, string password)
        {
            this.host = host;
            this.user = user;
            this.password = password;
        }

        /// <summary>Returns the reply body of a GET to host + pathAndQuery, or "" when the request fails.</summary>
        public string GrabResponse(string pathAndQuery)
        {
            Uri uri = new Uri(host + pathAndQuery);
            try
            {
                return read(WebRequest.Create(uri));
            }
            catch (WebException e)
            {
                HttpWebResponse challenge = e.Response as HttpWebResponse;
                // Only a 401 that has a response is answered; timeouts and other status codes give
                // "".
                if (challenge == null || challenge.StatusCode != HttpStatusCode.Unauthorized) return "";
                string header = challenge.Headers[HttpResponseHeader.WwwAuthenticate] ?? "";
                // Closes the challenge response before the second request so its connection is
                // released.
                challenge.Close();
                try
                {
                    WebRequest request = WebRequest.Create(uri);
                    // The digest uri is path and query only, and the same text goes into HA2 and
                    // the uri= field.
                    request.Headers[HttpRequestHeader.Authorization] = answer(header, uri.PathAndQuery);
                    return read(request);
                }
                catch (WebException)
                {
                    // A failing retry, such as another 401 for a wrong password, also gives "".
                    return "";
                }
            }
        }

        private string answer(string challenge, string digestUri)
        {
            string realm = field(challenge, "realm"), nonce = field(challenge, "nonce");
            // Formats nc as eight lowercase hex digits; the tenth retry sends 0000000a.
            string nc = (++nonceCount).ToString("x8");
            string cnonce = Guid.NewGuid().ToString("N");
            string ha1 = md5(user + ":" + realm + ":" + password);
            string ha2 = md5("GET:" + digestUri);
            string response = md5(ha1 + ":" + nonce + ":" + nc + ":" + cnonce + ":auth:" + ha2);
            return string.Format("Digest username=\"{0}\", realm=\"{1}\", nonce=\"{2}\", uri=\"{3}\", algorithm=MD5, " +
                "response=\"{4}\", qop=auth, nc={5}, cnonce=\"{6}\"", user, realm, nonce, digestUri, response, nc, cnonce);
        }

        private static string field(string header, string name)
        {
            // Captures the value after name=, with the quote optional, up to the next quote or
            // comma: realm="cam", nonce="x1" gives cam. A missing field gives "".
            Match m = Regex.Match(header, name + "=\"?([^\",]*)");
            return m.Success ? m.Groups[1].Value : "";
        }

        private static string md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Formats the 16-byte hash as 32 lowercase hex characters with no dashes.
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
            }
        }

        private static string read(WebRequest request)
        {
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>Turns on the framework's unsafe header parsing setting (the camera's headers are not strict HTTP).</summary>
        public static void setUseUnsafeHeaderParsing()
        {
            // Returns without change when the internal type, its Section property or its field
            // cannot be found.
            Type type = typeof(System.Net.Configuration.SettingsSection).Assembly.GetType("System.Net.Configuration.SettingsSectionInternal");
            if (type == null) return;
            object section = type.InvokeMember("Section", BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[0]);
            FieldInfo field = type.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
            if (section != null && field != null) field.SetValue(section, true);
        }
    }
}
