/*
 * Fetches web pages and JSON feeds and pulls one value out of each: a regex capture, a release
 * tag, name or download link, a date stamp from the redistributable page, Java bundle or version
 * data, and a pair of form fields. Some methods run a blocking WebClient call in Task.Run and race
 * it against a Task.Delay timeout; the others await an HttpWebRequest and parse the body. Errors
 * are caught, and callers see an empty string, null or an empty array instead of an exception.
 * GetInstance hands out one lazily created shared instance, whose only instance state is the
 * bundle key picked from process bitness at construction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace Windows_Tool
{
    public class Get
    {
        private static volatile Get Class;
        private static object SyncObject = new object();

        public static Get GetInstance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each constructing
                // one.
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        if (Class == null)
                            Class = new Get();
                    }
                }
                return Class;
            }
        }

        public async Task<string> RegexMatch(string link, string pattern)
        {
            // Stays empty if the download or match fails, or if the timeout wins the race.
            string result = "";
            // Races the download against a 7-second delay; if the delay finishes first, the method
            // returns whatever result holds at that moment while the download task keeps running.
            await Task.WhenAny(Task.Run(() =>
            {
                try
                {
                    using (WebClient webClient = new WebClient())
                    {
                        webClient.Headers.Add(HttpRequestHeader.UserAgent, "Windows Tool");
                        // Groups[1] is the first capture group of the pattern; a failed match or a
                        // pattern without a group gives an empty string.
                        result = new Regex(pattern, RegexOptions.Multiline).Match(webClient.DownloadString(link)).Groups[1].Value;
                    }
                }
                catch { }
            }), Task.Delay(7000));
            return result;
        }

        /// <summary>
        /// Two requests: a GET scrapes the hidden "id" input from the page's form, then a POST
        /// sends that id back and scrapes a server id from the reply; both come back as id and
        /// server_id pairs, or as an empty array on any exception.
        /// </summary>
        public async Task<KeyValuePair<string, string>[]> FormUrl(string link)
        {
            string token;
            try
            {
                string content, serverId;
                KeyValuePair<string, string>[] array;
                using (HttpClient http = new HttpClient())
                {
                    HttpWebRequest httpwebRequest = WebRequest.CreateHttp(link);
                    httpwebRequest.UserAgent = "Windows Tool";
                    WebResponse webResponse = await httpwebRequest.GetResponseAsync();

                    using (HttpWebResponse response = (HttpWebResponse)webResponse)
                    {
                        using (Stream stream = response.GetResponseStream())
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {
                                content = await reader.ReadToEndAsync();
                                // With no match, token is an empty string and is still posted.
                                token = Regex.Match(content, "<form.*\\s*<input\\stype=\"hidden\"\\sname=\"id\"\\svalue=\"(.*?)\"\\s+/>").Groups[1].Value;
                            }
                        }
                    }

                    array = new KeyValuePair<string, string>[]
                    {
                        new KeyValuePair<string, string>("id", token)
                    };

                    using (FormUrlEncodedContent form = new FormUrlEncodedContent(array))
                    {
                        HttpRequestMessage httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, link);
                        httpRequestMessage.Content = form;

                        using (HttpRequestMessage request = httpRequestMessage)
                        {
                            // ProductInfoHeaderValue.Parse rejects a space, so the agent is sent
                            // as "Windows_Tool".
                            request.Headers.UserAgent.Add(System.Net.Http.Headers.ProductInfoHeaderValue.Parse("Windows Tool".Replace(" ", "_")));

                            // ResponseHeadersRead completes once the headers arrive; the body is
                            // read on the next line.
                            HttpResponseMessage response = await http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);

                            using (response)
                            {
                                content = await response.Content.ReadAsStringAsync();
                                // Takes the value of the leftmost button whose load text matches
                                // [0-7]?[0-9]%, so loads from 0 to 79 qualify: "45%" matches,
                                // while "85%" fails because the optional digit cannot be 8.
                                serverId = Regex.Match(content, "<button.*value=\"(.*?)\">\\s+<img.*>\\s+<span class=\"server-name\".*>\\s+<span.*Server load: [0-7]?[0-9]\\%.*>\\s+<\\/button>").Groups[1].Value;
                            }
                        }
                    }

                    // serverId is empty when no listed server had a low enough load, but the pair
                    // is still returned.
                    array = new KeyValuePair<string, string>[]
                    {
                        new KeyValuePair<string, string>("id", token),
                        new KeyValuePair<string, string>("server_id", serverId)
                    };
                }
                return array;
            }
            catch
            {
            }
            return new KeyValuePair<string, string>[] { };
        }

        /// <summary>
        /// Key used to read the matching bundle entry from the Java JSON in JavaJson.
        /// </summary>
        private readonly string JavaBundle;

        public Get()
        {
            // A 64-bit process uses the x64 bundle key; any other process uses the offline bundle
            // key.
            JavaBundle = (Environment.Is64BitProcess) ? "win_x64_bundle" : "win_offline_bundle";
        }

        /// <summary>
        /// Returns the "tag_name" field of the JSON body, or null when the request, the parse or
        /// the key lookup throws.
        /// </summary>
        public async Task<string> TagName(string uri)
        {
            try
            {
                HttpWebRequest httpwebRequest = WebRequest.CreateHttp(uri);
                httpwebRequest.UserAgent = "Windows Tool";

                WebResponse webResponse = await httpwebRequest.GetResponseAsync();
                using (HttpWebResponse response = (HttpWebResponse)webResponse)
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();

                            var value = javaScriptSerializer.Deserialize<dynamic>(await reader.ReadToEndAsync());
                            return value["tag_name"];
                        }
                    }
                }
            }
            catch { }
            return null;
        }

        public async Task<string> VersionVcRedist()
        {
            // The page's date text is expected as a month name, a day with a letter suffix, then a
            // comma and the year; the result is day.month.year with zero padding.
            string date = await RegexMatch(Links.GetInstance.VCRedist, "<span class=\"date\">(.*?)</span>");

            if (!string.IsNullOrEmpty(date))
            {
                // One or two digits after whitespace, and followed by a word character, so a day
                // written as "5th" yields "5".
                string day = Regex.Match(date, "\\s(\\d\\d?)\\w").Groups[1].Value;
                // The text before the first space is parsed as a full English month name; any
                // other text makes ParseExact throw FormatException.
                string month = DateTime.ParseExact(Regex.Match(date, "(.*?)\\s").Groups[1].Value, "MMMM", CultureInfo.InvariantCulture).Month.ToString();
                // Everything after the comma and space up to the end is taken as the year.
                string year = Regex.Match(date, ",\\s(.*?)$").Groups[1].Value;

                // Single-digit parts get a leading zero, so day "5" and month "3" give "05.03."
                // followed by the year.
                return ((day.Length <= 1) ? "0" : "") + day + "." + ((month.Length <= 1) ? "0" : "") + month + "." + year;
            }
            // Null when the date span was missing, or when it was not fetched within the timeout.
            return null;
        }

        /// <summary>
        /// With releaseName true the release "name" is returned; otherwise the download link of asset 0
        /// for a 64-bit process or asset 1 for 32-bit, which relies on the feed listing assets in
        /// that order.
        /// </summary>
        public async Task<string> GitHub(string uri, bool releaseName)
        {
            try
            {
                HttpWebRequest httpwebRequest = WebRequest.CreateHttp(uri);
                httpwebRequest.UserAgent = "Windows Tool";

                WebResponse webResponse = await httpwebRequest.GetResponseAsync();
                using (HttpWebResponse response = (HttpWebResponse)webResponse)
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();

                            var release = javaScriptSerializer.Deserialize<dynamic>(await reader.ReadToEndAsync());
                            // If the asset index is missing, for example a 32-bit process with
                            // fewer than two assets, the lookup throws and null is returned.
                            return (releaseName ? release["name"] : release["assets"][Environment.Is64BitProcess ? 0 : 1]["browser_download_url"]);
                        }
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// With id true the result is the bundle value and secID joined by an underscore, such as
        /// "a" and "b" giving "a_b"; otherwise it is the l8VersNumber value; it is empty on failure
        /// or after 4.5 seconds.
        /// </summary>
        public async Task<string> JavaJson(bool id)
        {
            string result = "";
            await Task.WhenAny(Task.Run(() =>
            {
                try
                {
                    using (WebClient wb = new WebClient())
                    {
                        // CacheIfAvailable lets a cached copy answer instead of the network.
                        wb.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.CacheIfAvailable);
                        wb.Headers.Add(HttpRequestHeader.Accept, "text/html,application/xhtml+xml,application/xml;q=0.9,image/avif,image/webp,image/apng,*/*;q=0.8,application/signed-exchange;v=b3;q=0.7");
                        wb.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate, br");
                        wb.Headers.Add(HttpRequestHeader.AcceptLanguage, "uk-UA,uk;q=0.9,en-US;q=0.8,en;q=0.7");

                        using (MemoryStream ms = new MemoryStream(wb.DownloadData("https://www.java.com/content/published/api/v1.1/items?q=id%20eq%20%22COREFA37E773006D4BE183DB8D7F504C5718%22&channelToken=CHANNEL_TOKEN")))
                        {
                            // The body is always run through GZipStream, so a response that is not
                            // gzip throws and the result stays empty.
                            using (GZipStream decompressionStream = new GZipStream(ms, CompressionMode.Decompress))
                            {
                                using (StreamReader read = new StreamReader(decompressionStream, Encoding.UTF8))
                                {
                                    JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                                    // The lazy capture takes the shortest text between "json": and
                                    // ,"list", which is then deserialized as its own JSON object.
                                    var value = javaScriptSerializer.Deserialize<dynamic>(Regex.Match(read.ReadToEnd(), "\"json\":(.*?),\"list\"").Groups[1].Value);
                                    result = (id ? string.Format("{0}_{1}", value[JavaBundle], value["secID"]) : value["l8VersNumber"]);
                                }
                            }
                        }
                    }
                }
                catch { }
            }), Task.Delay(4500));
            return result;
        }
    }
}
