using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace wechatSaver
{
    public class CommonHelper
    {
        /// <summary>
        /// Empty means the real hosts. A base such as "http://127.0.0.1:8000" sends every request
        /// there, with the original host as the first path segment. Read from the appSettings key
        /// serverBase; tests may set it at run time.
        /// </summary>
        public static string serverBase = ConfigurationManager.AppSettings["serverBase"] ?? "";

        private const string defaultUserAgent = "Mozilla/5.0 (Windows NT 6.1) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/59.0.3071.115 Safari/537.36";

        private static readonly object logLock = new object();

        #region 读取页面脚本中的值

        /// <summary>
        /// Gives the text between the first two flag characters after key, e.g. key "nickname" in
        /// var nickname = "abc"; gives abc. Gives defaultvalue when key is missing or is not
        /// followed by two flags.
        /// </summary>
        public static string finditemfromscript(string txt, string key, string defaultvalue = "", string flag = "\"")
        {
            int i = txt.IndexOf(key);
            if (i == -1)
            {
                return defaultvalue;
            }
            int j = txt.IndexOf(flag, i + key.Length);
            if (j == -1)
            {
                return defaultvalue;
            }
            j += flag.Length;
            int k = txt.IndexOf(flag, j);
            if (k == -1)
            {
                return defaultvalue;
            }
            return txt.Substring(j, k - j);
        }

        /// <summary>
        /// Newer pages: d.msg_title = xml ? getXmlValue('msg_title.DATA') : 'abc'; gives abc, the
        /// quoted value after the ':' that follows key. The value may be in single or double quotes.
        /// JavaScript \xNN escapes in it are decoded, so '\x26amp;' becomes "&amp;". Gives
        /// defaultvalue when key, the ':' or the quotes are missing.
        /// </summary>
        public static string finditemfromscript_d(string txt, string key, string defaultvalue = "")
        {
            int i = txt.IndexOf(key);
            if (i == -1)
            {
                return defaultvalue;
            }
            int colon = txt.IndexOf(':', i + key.Length);
            if (colon == -1)
            {
                return defaultvalue;
            }
            int j = txt.IndexOfAny(new char[] { '\'', '"' }, colon + 1);
            if (j == -1)
            {
                return defaultvalue;
            }
            int k = txt.IndexOf(txt[j], j + 1);
            if (k == -1)
            {
                return defaultvalue;
            }
            return GalleryHelper.ConvertHexToString2(txt.Substring(j + 1, k - j - 1));
        }

        /// <summary>
        /// The raw right-hand side of the assignment to key, up to ';' or the end of the line and
        /// trimmed, e.g. window.appmsgid = '' || '' || '2247'; gives '' || '' || '2247'. Quotes
        /// are kept. Gives defaultvalue when no "key =" is found.
        /// </summary>
        public static string finditemfromscript_window(string txt, string key, string defaultvalue = "")
        {
            string rhs = FindAssignedValue(txt, key);
            return rhs ?? defaultvalue;
        }

        /// <summary>
        /// For values with "||" fallbacks: var idx = "" || "1"; gives 1, the first operand of the
        /// right-hand side that is not empty once its quotes are removed. Gives defaultvalue when
        /// no "key =" is found or every operand is empty.
        /// </summary>
        public static string finditemfromscriptWith2orFlag(string txt, string key, string defaultvalue = "")
        {
            string rhs = FindAssignedValue(txt, key);
            if (rhs == null)
            {
                return defaultvalue;
            }
            foreach (string item in rhs.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string v = filterScriptItem(item);
                if (v.Length > 0)
                {
                    return v;
                }
            }
            return defaultvalue;
        }

        /// <summary>
        /// Strips single and double quotes and surrounding white space from a value read from a
        /// script, e.g. " '2020-01-05' " gives 2020-01-05.
        /// </summary>
        public static string filterScriptItem(string item)
        {
            return item.Replace("'", "").Replace("\"", "").Trim();
        }

        /// <summary>
        /// Finds the first "key =" (not "==") where key is not the tail of a longer name, so "biz"
        /// does not match "__biz=", and returns the text after "=" up to ';' or the line end,
        /// trimmed. Null when there is none.
        /// </summary>
        private static string FindAssignedValue(string txt, string key)
        {
            Match m = Regex.Match(txt, @"(?<![\w$])" + Regex.Escape(key) + @"\s*=(?!=)([^;\r\n]*)");
            if (!m.Success)
            {
                return null;
            }
            return m.Groups[1].Value.Trim();
        }

        #endregion

        #region 网络请求

        /// <summary>
        /// With serverBase set, "https://mp.weixin.qq.com/mp/getappmsgext?x=1" becomes
        /// serverBase + "/mp.weixin.qq.com/mp/getappmsgext?x=1". Unchanged when serverBase is empty.
        /// </summary>
        public static string RedirectUrl(string url)
        {
            if (string.IsNullOrEmpty(serverBase))
            {
                return url;
            }
            int i = url.IndexOf("://");
            if (i == -1)
            {
                return url;
            }
            return serverBase.TrimEnd('/') + "/" + url.Substring(i + 3);
        }

        private static HttpWebRequest CreateRequest(string url, string method, string cookie)
        {
            HttpWebRequest request = WebRequest.Create(RedirectUrl(url)) as HttpWebRequest;
            request.Proxy = null;
            request.Timeout = 30000;
            request.Method = method;
            request.UserAgent = defaultUserAgent;
            request.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
            request.Headers.Add("Accept-Language", "zh-CN,zh;q=0.8,en-US;q=0.5,en;q=0.3");
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            if (!string.IsNullOrEmpty(cookie))
            {
                request.Headers.Add("Cookie", cookie);
            }
            return request;
        }

        private static void WriteBody(HttpWebRequest request, string body, string contentType)
        {
            byte[] data = Encoding.UTF8.GetBytes(body);
            request.ContentType = contentType;
            request.ContentLength = data.Length;
            using (Stream s = request.GetRequestStream())
            {
                s.Write(data, 0, data.Length);
            }
        }

        private static string ReadResponse(HttpWebRequest request)
        {
            using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// GETs a WeChat page or API and returns the body as UTF-8 text. cookie goes as the Cookie
        /// header; referer, useragent and accept replace the defaults when not empty. Network
        /// errors and HTTP error codes throw.
        /// </summary>
        public static string GetWXUrlTxt(string url, string cookie = "", string referer = "", string useragent = "", string accept = "")
        {
            HttpWebRequest request = CreateRequest(url, "GET", cookie);
            if (!string.IsNullOrEmpty(referer))
            {
                request.Referer = referer;
            }
            if (!string.IsNullOrEmpty(useragent))
            {
                request.UserAgent = useragent;
            }
            if (!string.IsNullOrEmpty(accept))
            {
                request.Accept = accept;
            }
            return ReadResponse(request);
        }

        /// <summary>
        /// POSTs postdata (already joined as a=1&amp;b=2) as a form to WeChat and returns the body.
        /// cookie goes as the Cookie header. Of headers (the captured key parameters), every entry
        /// whose name starts with an upper-case letter is a captured request header and is sent,
        /// e.g. "User-Agent", "Referer", "Origin", "X-Requested-With"; lower-case entries (uin, key,
        /// pass_ticket...) are query values and are not. Cookie, Host, Connection, Content-Type,
        /// Content-Length and Accept-Encoding are never copied. Network errors throw.
        /// </summary>
        public static string POSTWXUrlTxt(string url, string postdata, string cookie, Dictionary<string, string> headers)
        {
            HttpWebRequest request = CreateRequest(url, "POST", cookie);
            if (headers != null)
            {
                foreach (var item in headers)
                {
                    string name = item.Key.Trim();
                    if (name.Length == 0 || name[0] < 'A' || name[0] > 'Z')
                    {
                        continue;
                    }
                    if (string.Equals(name, "User-Agent", StringComparison.OrdinalIgnoreCase))
                    {
                        request.UserAgent = item.Value;
                    }
                    else if (string.Equals(name, "Referer", StringComparison.OrdinalIgnoreCase))
                    {
                        request.Referer = item.Value;
                    }
                    else if (string.Equals(name, "Accept", StringComparison.OrdinalIgnoreCase))
                    {
                        request.Accept = item.Value;
                    }
                    else if (!string.Equals(name, "Cookie", StringComparison.OrdinalIgnoreCase)
                        && !string.Equals(name, "Accept-Encoding", StringComparison.OrdinalIgnoreCase)
                        && !WebHeaderCollection.IsRestricted(name))
                    {
                        request.Headers[name] = item.Value;
                    }
                }
            }
            WriteBody(request, postdata, "application/x-www-form-urlencoded; charset=UTF-8");
            return ReadResponse(request);
        }

        /// <summary>
        /// GETs a Sogou search page with the given cookie and returns the body.
        /// </summary>
        public static string GetSogouTxt(string url, string cookie)
        {
            HttpWebRequest request = CreateRequest(url, "GET", cookie);
            return ReadResponse(request);
        }

        /// <summary>
        /// POSTs dict to the maker's server as an application/x-www-form-urlencoded UTF-8 form,
        /// adding jwt, timestamp, nonce, macfinger, version and sign (Utility.CalSign of
        /// macfinger, jwt, timestamp and nonce). Returns the answer as it is. With throwError
        /// false a failed request gives "" instead of throwing, so the caller's parse fails and it
        /// reports the error itself.
        /// </summary>
        public static string POSTSelfUrlJSON(string url, Dictionary<string, string> dict, bool throwError = true)
        {
            return POSTSelfUrlJSONSync(url, dict, throwError);
        }

        /// <summary>
        /// The blocking request behind POSTSelfUrlJSON; the same fields and the same answer.
        /// </summary>
        public static string POSTSelfUrlJSONSync(string url, Dictionary<string, string> dict, bool throwError = true)
        {
            string jwt = TotalConfig.jwt;
            string timestamp = GetNowStamp().ToString();
            string nonce = new Random(Guid.NewGuid().GetHashCode()).Next(10000000, 100000000).ToString();
            string macfinger = TotalConfig.savedmacfinger;

            Dictionary<string, string> form = new Dictionary<string, string>(dict);
            form["jwt"] = jwt;
            form["timestamp"] = timestamp;
            form["nonce"] = nonce;
            form["macfinger"] = macfinger;
            form["version"] = TotalConfig.thisversion;
            form["sign"] = Utility.CalSign(macfinger, jwt, timestamp, nonce);

            List<string> pairs = new List<string>();
            foreach (var item in form)
            {
                pairs.Add(HttpUtility.UrlEncode(item.Key, Encoding.UTF8) + "=" + HttpUtility.UrlEncode(item.Value ?? "", Encoding.UTF8));
            }

            try
            {
                HttpWebRequest request = CreateRequest(url, "POST", "");
                WriteBody(request, string.Join("&", pairs), "application/x-www-form-urlencoded");
                return ReadResponse(request);
            }
            catch (WebException)
            {
                if (throwError)
                {
                    throw;
                }
                return "";
            }
        }

        #endregion

        #region 与服务器间的加解密

        /// <summary>
        /// DESHelper.EncryptDES with TotalConfig.encrykey: Base64 text.
        /// </summary>
        public static string EncryptHtml(string html)
        {
            return DESHelper.EncryptDES(html, TotalConfig.encrykey);
        }

        /// <summary>
        /// DESHelper.DecryptDES with TotalConfig.encrykey; gives the input back when it cannot be
        /// decrypted.
        /// </summary>
        public static string Decryptdt(string dt)
        {
            return DESHelper.DecryptDES(dt, TotalConfig.encrykey);
        }

        #endregion

        #region 时间、路径、日志

        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        public static int GetNowStamp()
        {
            return TimeHelper.GetNowStampInt();
        }

        /// <summary>
        /// The folder of the running program, without a trailing separator.
        /// </summary>
        public static string GetExePath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }

        /// <summary>
        /// The wximg folder beside the program, for single images such as an account's head image;
        /// created when missing.
        /// </summary>
        public static string GetOneWxImgPath()
        {
            string dir = Path.Combine(GetExePath(), "wximg");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            return dir;
        }

        /// <summary>
        /// Appends "yyyy-MM-dd HH:mm:ss msg" as one line to log.txt beside the program.
        /// </summary>
        public static void SaveLog(string msg)
        {
            AppendLog("log.txt", msg);
        }

        /// <summary>
        /// The same as SaveLog, into log2.txt, a second log kept for the read/like answers.
        /// </summary>
        public static void SaveLog2(string msg)
        {
            AppendLog("log2.txt", msg);
        }

        private static void AppendLog(string filename, string msg)
        {
            string line = TimeHelper.GetNowTimeString_human() + " " + msg + Environment.NewLine;
            lock (logLock)
            {
                File.AppendAllText(Path.Combine(GetExePath(), filename), line, new UTF8Encoding(false));
            }
        }

        #endregion
    }
}
