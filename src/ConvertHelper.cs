using Newtonsoft.Json.Linq;

namespace wechatSaver
{
    public class ConvertHelper
    {
        /// <summary>
        /// Reads the server's JSON answer into a retItem (type, status, imgurl, extinfo, jwt,
        /// bizlist, artList). Text that is not a JSON object, such as "" or "fail", throws, which
        /// the callers catch.
        /// </summary>
        public static retItem Convert2retItem(string json)
        {
            return JObject.Parse(json).ToObject<retItem>();
        }
    }
}
