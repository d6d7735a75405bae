/*
 * Pulls the image list and the description of a picture-gallery page out of a saved HTML file.
 * GetImgPage finds the script holding window.picture_page_info_list and takes the cdn_url lines
 * between that marker and .slice(0, 20) as image URLs. It then reads window.desc after that point,
 * decoding \xNN escapes and HTML entities. The result is a GalleryInfo whose toHtmlTxt renders a
 * paragraph followed by one img tag per URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;

using HtmlAgilityPack;

namespace wechatSaver
{
    class GalleryInfo
    {
        public List<string> imgurllist { get; set; }
        public string desc { get; set; }
        public GalleryInfo(List<string> imgurllist,string desc)
        {
            this.imgurllist = imgurllist;
            this.desc = desc.Trim();
        }
        public string toHtmlTxt()
        {
            // desc is inserted as HTML, which is how the <br> tags added by GetImgPage render as
            // line breaks.
            var htmltxt = "<p>" + desc + "</p> ";
            foreach (var item in imgurllist)
            {
                htmltxt += "<img src='" + item + "' /><br>";
            }
            return htmltxt;
        }

    }

    class GalleryHelper
    {
        /// <summary>
        /// A script line counts as carrying an image address whenever it contains cdn_url.
        /// </summary>
        public static bool CheckAdd(string s)
        {
            if (s.Contains("cdn_url"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the input in four-character groups and turns the last two characters of each group
        /// into one character from hex; for example, "\x41\x42" gives "AB". The length must be a
        /// multiple of four or Substring throws.
        /// </summary>
        public static string ConvertHexToString(string hexValue)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hexValue.Length; i += 4)
            {
                string hs = hexValue.Substring(i, 4);
                sb.Append((char)Convert.ToInt32(hs.Substring(2), 16));
            }
            return sb.ToString();
        }


        public static string ConvertHexToString2(string input)
        {
            // Replaces each \xNN escape inside a longer string with its character and leaves other
            // text alone; for example, "a\x3cb" becomes "a<b".
            return Regex.Replace(input, @"\\x([a-fA-F0-9]{2})", m => Convert.ToChar(Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        }

        public static GalleryInfo GetImgPage(string htmlpath)
        {
            UTF8Encoding utf8 = new UTF8Encoding(false);
            HtmlDocument hd = new HtmlDocument();
            hd.Load(htmlpath, utf8);
            HtmlNodeCollection hnc = hd.DocumentNode.SelectNodes("//script");
            foreach (var item in hnc)
            {
                string txt = item.InnerText;
                if (txt.Contains("window.picture_page_info_list"))
                {
                    string desc = "";
                    string start = "window.picture_page_info_list";
                    string end = ".slice(0, 20)";
                    string[] linesplitor = new string[] { "\n" };
                    List<string> imglist = new List<string>();
                    int idxstart = txt.IndexOf(start);
                    if (idxstart != -1)
                    {
                        int idxend = txt.IndexOf(end, idxstart);
                        if(idxend != -1)
                        {
                            // Only the text from the marker up to .slice(0, 20) is split into
                            // lines, so cdn_url lines elsewhere in the script are ignored.
                            foreach (var item2 in txt.Substring(idxstart, idxend - idxstart).Split(linesplitor, StringSplitOptions.RemoveEmptyEntries))
                            {
                                string s = item2.Trim();
                                if (CheckAdd(s))
                                {
                                    imglist.Add(s.Replace("cdn_url:", "").Replace("'", "").Replace(",", "").Trim());
                                }
                            }

                            //for desc
                            foreach (var item2 in txt.Substring(idxend).Split(linesplitor, StringSplitOptions.RemoveEmptyEntries))
                            {
                                string s = item2.Trim();
                                if(s.Contains("window.desc"))
                                {
                                    string descprefix = "window.desc = \"";
                                    int descprefixlen = descprefix.Length;
                                    int replaceidx = s.IndexOf(".replace(");
                                    // The value starts right after window.desc = " and ends one
                                    // character before .replace(, which drops the closing quote.
                                    // \x escapes are decoded before HTML entities.
                                    desc = WebUtility.HtmlDecode(ConvertHexToString2(s.Substring(descprefixlen, replaceidx - descprefixlen - 1)));
                                    //处理换行
                                    desc = desc.Replace("\n", "<br>").Replace("\r", "");
                                }
                            }
                        }
                    }
                    
                    // Returned for the first script that has the marker, even when no images or
                    // desc were found; null means no script had the marker.
                    return new GalleryInfo(imglist,desc);
                }
            }
            return null;
        }
    }
}
