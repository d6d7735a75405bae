/*
 * Holds the mobile-side parts of ReadCommentHelper: a single-key copier between dictionaries, and
 * the read/like request used when commentSource is "mobile". That request differs from the desktop
 * one in sending x5=1 and scene 0, a few extra body fields, an optional captured wxtoken, and the
 * captured Cookie.
 */
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace wechatSaver
{
    partial class ReadCommentHelper
    {
        
        /// <summary>
        /// Copies one entry when the source has it, overwriting any value in the target; a missing
        /// source key does nothing. targetkeyname must be "" rather than null, since its Length is
        /// read.
        /// </summary>
        public void AddDictFromAnother(Dictionary<string, string> sourceDict, Dictionary<string, string> targetDict, string sourcekeyname, string targetkeyname="")
        {
            if (targetkeyname.Length < 1)
            {
                targetkeyname = sourcekeyname;
            }
            if (sourceDict.ContainsKey(sourcekeyname))
            {
                targetDict[targetkeyname] = sourceDict[sourcekeyname];
            }
            
        }

        /// <summary>
        /// Unlike GetReadLikestr there is no try/catch here, so a missing key in keyparamsDict or
        /// artDict throws to MainRun instead of returning "wrong".
        /// </summary>
        public string GetReadLikestr_m()
        {
            if (artDict == null)
            {
                string re = GenArgsFromArt();
                if (re == "empty")
                {
                    return re;
                }
            }
            
            StringBuilder sb = new StringBuilder();
            sb.Append("uin=" + keyparamsDict["uin"]);
            sb.Append("&key=" + keyparamsDict["key"]);
            sb.Append("&pass_ticket=" + keyparamsDict["pass_ticket"]);
            if (keyparamsDict.ContainsKey("wxtoken"))
            {
                sb.Append("&wxtoken=" + keyparamsDict["wxtoken"]);
            }
            if (keyparamsDict.ContainsKey("devicetype"))
            {
                sb.Append("&devicetype=" + keyparamsDict["devicetype"]);
            }

            if (keyparamsDict.ContainsKey("clientversion"))
            {
                sb.Append("&clientversion=" + keyparamsDict["clientversion"]);
            }

            if (keyparamsDict.ContainsKey("appmsg_token"))
            {
                sb.Append("&appmsg_token=" + keyparamsDict["appmsg_token"]);
            }
            sb.Append("&x5=1");
            sb.Append("&f=json");
            string url= "https://mp.weixin.qq.com/mp/getappmsgext?f=json&mockid=&wxtoken=777&" + sb.ToString();

            Dictionary<string, string> postdata = new Dictionary<string, string>();
            postdata["__biz"] = artDict["__biz"];
            postdata["appmsg_type"] = "9";
            postdata["mid"] = artDict["mid"];
            postdata["sn"] = artDict["sn"];
            postdata["idx"] = artDict["idx"];
            postdata["scene"] = "0";
            postdata["comment_id"] = artDict["commentid"];
            postdata["pass_ticket"] = keyparamsDict["pass_ticket"];
            postdata["msg_daily_idx"] = "1";
            postdata["is_need_ticket"] = "0";
            postdata["is_need_ad"] = "0";
            postdata["is_need_reward"] = artDict["is_need_reward"];
            postdata["is_only_read"] = artDict["is_only_read"];
            postdata["both_ad"] = "0";
            postdata["reward_uin_count"] = "0";
            postdata["is_original"] = "0";

            List<string> temp = new List<string>();
            foreach (var item in postdata)
            {
                temp.Add(item.Key.Trim() + "=" + item.Value.Trim());
            }
            string postdatastr = string.Join("&", temp);
            // The captured "Cookie" entry is required here. Both the cookie and the whole key
            // dictionary are passed to the POST helper.
            string cookiestr = keyparamsDict["Cookie"];
            return CommonHelper.POSTWXUrlTxt(url, postdatastr, cookiestr, ReadCommentHelper.keyparamsDict) ;
        }
        
       
    }
}
