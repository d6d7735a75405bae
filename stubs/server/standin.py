#!/usr/bin/env python3
"""Stand-in for WeChat's servers and for the program maker's server, for tests only.

NOT the real services. It stands in for mp.weixin.qq.com (article pages, history, read/like
counts, comments, account menu page), the image/voice/video hosts (mmbiz.qpic.cn, wx.qlogo.cn,
res.wx.qq.com, ugcyd.qq.com), the Sogou WeChat search (weixin.sogou.com) and the maker's server
(TotalConfig.mainHost, http://r.vendor.example/r). Everything it serves comes from the made-up
accounts in data/standin.json and data/media/; its running state (reads, tracked accounts,
tokens, last capture) lives in memory only.

The program reaches it with its serverBase setting: every request goes to
http://127.0.0.1:PORT/<original host>/<original path>?<query>.

    python3 stubs/server/standin.py --port 8000     (0 = any free port; first stdout line: PORT n)

Python 3 standard library only; DES uses the `cryptography` package when present, else pydes.py.
"""
import argparse
import base64
import hashlib
import json
import os
import secrets
import signal
import sys
import threading
import time
import urllib.parse
from datetime import datetime, timedelta, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
BJ = timezone(timedelta(hours=8))            # WeChat shows Beijing time

# The maker's protocol, as the C# side names it (src/TotalConfig.cs, src/DESHelper.cs, src/Utility.cs).
DES_KEY = "<ENCRYPTION_KEY>".encode("utf-8")[:8]  # TotalConfig.encrykey, first 8 UTF-8 bytes
DES_IV = b"12345678"    # DESHelper iv "1234567812345678": Mono uses its first 8 bytes; change here if needed
SEND_KEY = "<SEND_KEY>"                           # Utility.sendkey, part of the request sign
TRACK_LIMIT = 2         # tracked accounts per user before HandleMonitorArt answers countlimit

MP = "mp.weixin.qq.com"
IMAGE_HOSTS = ("mmbiz.qpic.cn", "wx.qlogo.cn", "mmbiz.qlogo.cn")
MAKER_HOST = "r.vendor.example"

QUIET = False


def log(msg):
    if not QUIET:
        sys.stderr.write("standin: %s\n" % msg)


# ---------------------------------------------------------------- DES (CBC, PKCS7, base64)

def _des(data, encrypt):
    try:
        try:
            from cryptography.hazmat.decrepit.ciphers.algorithms import TripleDES
        except ImportError:
            from cryptography.hazmat.primitives.ciphers.algorithms import TripleDES
        from cryptography.hazmat.primitives.ciphers import Cipher, modes
    except ImportError:
        sys.dont_write_bytecode = True          # leave no __pycache__ in the stub folder
        import pydes
        return (pydes.cbc_encrypt if encrypt else pydes.cbc_decrypt)(DES_KEY, DES_IV, data)
    # Triple DES with K1 = K2 = K3 is single DES.
    c = Cipher(TripleDES(DES_KEY * 3), modes.CBC(DES_IV))
    op = c.encryptor() if encrypt else c.decryptor()
    return op.update(data) + op.finalize()


def des_encrypt(text):
    raw = text.encode("utf-8")
    n = 8 - len(raw) % 8
    return base64.b64encode(_des(raw + bytes([n]) * n, True)).decode("ascii")


def des_decrypt(b64):
    # A form field whose '+' was not percent-encoded arrives as a space.
    raw = _des(base64.b64decode(b64.strip().replace(" ", "+")), False)
    n = raw[-1] if raw else 0
    if not 1 <= n <= 8 or raw[-n:] != bytes([n]) * n:
        raise ValueError("bad padding (wrong key or IV?)")
    return raw[:-n].decode("utf-8")


# ---------------------------------------------------------------- request sign

_PUNCT = "_-,;:!?.'\"()[]{}@*/\\&#%`^+<=>|~$"


def _culture_key(s):
    """Rough .NET culture-aware order for ASCII: symbols < digits < letters, case-insensitive
    first, then lowercase before uppercase."""
    prim, tert = [], []
    for ch in s:
        if ch.isdigit():
            prim.append((1, ord(ch)))
        elif ch.isalpha():
            prim.append((2, ord(ch.lower())))
        else:
            i = _PUNCT.find(ch)
            prim.append((0, i if i >= 0 else 100 + ord(ch)))
        tert.append(1 if ch.isupper() else 0)
    return prim, tert


def check_sign(f):
    """The sign that Utility.CalSign makes: md5 of the five parts sorted as .NET sorts strings."""
    parts = [f.get("macfinger", ""), f.get("jwt", ""), f.get("timestamp", ""), f.get("nonce", ""), SEND_KEY]
    s = "-".join(sorted(parts, key=_culture_key))
    return hashlib.md5(s.encode("gb2312", "replace")).hexdigest() == f.get("sign", "").lower()


# ---------------------------------------------------------------- data

class Data:
    def __init__(self, folder):
        self.folder = folder
        with open(os.path.join(folder, "standin.json"), encoding="utf-8") as fh:
            d = json.load(fh)
        self.sessions = d["sessions"]
        self.accounts = {a["biz"]: a for a in d["accounts"]}
        self.arts = {}                  # (biz, mid, idx) -> (account, message, article)
        self.voices, self.videos = set(), set()
        for acc in d["accounts"]:
            acc["messages"].sort(key=lambda m: -m["datetime"])          # newest first
            for msg in acc["messages"]:
                for art in msg.get("articles", []):
                    self.arts[(acc["biz"], msg["mid"], str(art["idx"]))] = (acc, msg, art)
                    for b in art["body"]:
                        if b[0] == "voice":
                            self.voices.add(b[1])
                        elif b[0] == "video":
                            self.videos.add(b[1])
        # running state
        self.lock = threading.Lock()
        self.reads = {}                 # (biz, mid, idx) -> page views
        self.tracked = {}               # jwt -> [biz, ...]
        self.qrs = {}                   # qr id -> number of checks
        self.tokens = {}                # qr id -> (jwt, username)
        self.last_capture = None        # extinfo dict of the last genCommentArgs

    def session(self, uin, key):
        """'ok', 'expired' or 'unknown'."""
        for s in self.sessions:
            if s["key"] == key and (not uin or s["uin"] == uin):
                return "expired" if s.get("expired") else "ok"
        return "unknown"

    def find(self, biz, mid, idx, sn=None):
        hit = self.arts.get((biz, str(mid), str(idx or "1")))
        if hit and sn and sn.split("#")[0] != hit[2]["sn"]:
            return None
        return hit


DATA = None


# ---------------------------------------------------------------- links and small helpers

def esc(s):
    return (str(s).replace("&", "&amp;").replace("<", "&lt;").replace(">", "&gt;")
            .replace('"', "&quot;").replace("'", "&#39;"))


def js(s):
    return str(s).replace("\\", "\\\\").replace('"', '\\"').replace("'", "\\'").replace("\n", "\\n")


def art_url(biz, mid, idx, sn, amp="&amp;", tail="#rd"):
    return "http://mp.weixin.qq.com/s?__biz={b}{a}mid={m}{a}idx={i}{a}sn={s}{t}".format(
        b=biz, m=mid, i=idx, s=sn, a=amp, t=tail)


def img_url(stem, fmt):
    return "https://mmbiz.qpic.cn/mmbiz_%s/%s/640?wx_fmt=%s" % ("png" if fmt == "png" else "jpg", stem, fmt)


def cover_url(stem):
    return "https://mmbiz.qpic.cn/mmbiz_jpg/%s/0?wx_fmt=jpeg" % stem


def head_url(stem):
    return "http://wx.qlogo.cn/mmhead/%s/132" % stem


def bj(ts, fmt):
    return datetime.fromtimestamp(ts, BJ).strftime(fmt)


def text_of(art):
    return " ".join([art["title"], art["digest"]] + [b[1] for b in art["body"] if b[0] == "p"])


def compact(obj):
    return json.dumps(obj, ensure_ascii=False, separators=(",", ":"))


def parse_query(q):
    # WeChat links carry "&amp;" between parameters; the real servers accept that too.
    return {k: v[-1] for k, v in urllib.parse.parse_qs(q.replace("&amp;", "&"), keep_blank_values=True).items()}


# ---------------------------------------------------------------- WeChat pages

def render_body(art):
    out = []
    for b in art["body"]:
        if b[0] == "p":
            out.append("<p>%s</p>" % esc(b[1]))
        elif b[0] == "img":
            out.append('<p style="text-align: center;"><img class="rich_pages wxw-img" data-src="%s" '
                       'data-type="%s" data-ratio="0.75" data-w="32" style="width: 100%%;"></p>' % (img_url(b[1], b[2]), b[2]))
        elif b[0] == "voice":
            s = b[3] // 1000
            out.append('<mpvoice frameborder="0" class="res_iframe js_editor_audio audio_iframe" '
                       'src="/cgi-bin/readtemplate?t=tmpl/audio_tmpl&amp;name=%s&amp;play_length=%02d:%02d" isaac2="1" '
                       'low_size="2.1" source_size="2.1" high_size="8.6" name="%s" play_length="%d" '
                       'voice_encode_fileid="%s"></mpvoice>' % (esc(b[2]), s // 60, s % 60, esc(b[2]), b[3], b[1]))
        elif b[0] == "video":
            out.append('<iframe class="video_iframe rich_pages" data-vidtype="2" allowfullscreen="" frameborder="0" '
                       'data-ratio="1.7647" data-w="480" data-src="https://v.qq.com/iframe/preview.html?vid=%s'
                       '&amp;width=500&amp;height=375&amp;auto=0"></iframe>' % b[1])
    return "\n".join(out)


def page_shell(title, head_extra, body):
    return ('<!DOCTYPE html>\n<html>\n<head>\n<meta http-equiv="Content-Type" content="text/html; charset=utf-8">\n'
            '<meta name="viewport" content="width=device-width,initial-scale=1.0">\n%s<title>%s</title>\n'
            '<link rel="stylesheet" type="text/css" href="//res.wx.qq.com/mmbizwap/zh_CN/htmledition/style/page_mp_article.css">\n'
            '<script type="text/javascript" src="//res.wx.qq.com/mmbizwap/zh_CN/htmledition/js/biz_wap.js"></script>\n'
            '</head>\n<body id="activity-detail" class="zh_CN mm_appmsg">\n%s\n</body>\n</html>\n') % (head_extra, esc(title), body)


def article_page(acc, msg, art):
    biz, mid, idx = acc["biz"], msg["mid"], art["idx"]
    link = art_url(biz, mid, idx, art["sn"])
    ct, cover = msg["datetime"], cover_url(art["cover"])
    form = art.get("form", "old")
    metas = ('<meta property="og:title" content="%s" />\n<meta property="og:url" content="%s" />\n'
             '<meta property="og:image" content="%s" />\n<meta property="og:description" content="%s" />\n'
             % (esc(art["title"]), link, cover, esc(art["digest"])))
    profile = ('<div id="js_profile_qrcode" class="profile_container" style="display:none;">\n'
               '<div class="profile_inner">\n<strong class="profile_nickname">%s</strong>\n'
               '<img class="profile_avatar" id="js_profile_qrcode_img" src="" alt="">\n'
               '<p class="profile_meta"><label class="profile_meta_label">微信号</label> '
               '<span class="profile_meta_value">%s</span></p>\n'
               '<p class="profile_meta"><label class="profile_meta_label">功能介绍</label> '
               '<span class="profile_meta_value">%s</span></p>\n</div>\n</div>'
               % (esc(acc["nickname"]), esc(acc["alias"]), esc(acc["description"])))
    meta = ('<div id="meta_content" class="rich_media_meta_list">\n'
            '<span class="rich_media_meta rich_media_meta_text">%s</span>\n'
            '<span class="rich_media_meta rich_media_meta_nickname" id="profileBt">'
            '<a href="javascript:void(0);" id="js_name">%s</a>\n%s\n</span>\n'
            '<em id="publish_time" class="rich_media_meta rich_media_meta_text"></em>\n</div>'
            % (esc(art["author"]), esc(acc["nickname"]), profile))
    if form == "gallery":
        imgs = "\n".join('<div class="swiper_item"><img class="swiper_item_img" data-src="%s" data-type="%s"></div>'
                         % (img_url(b[1], b[2]), b[2]) for b in art["body"] if b[0] == "img")
        content = ('<div id="js_article" class="rich_media share_content_page">\n<h1 class="rich_media_title" id="activity-name">%s</h1>\n'
                   '%s\n<div class="share_media_swiper">\n%s\n</div>\n<div id="js_image_desc" class="share_notice">%s</div>\n</div>'
                   % (esc(art["title"]), meta, imgs, esc(art.get("gallery_desc", "")).replace("\n", "<br>")))
    else:
        content = ('<div id="js_article" class="rich_media">\n<div class="rich_media_inner">\n'
                   '<div id="page-content" class="rich_media_area_primary">\n<div class="rich_media_area_primary_inner">\n'
                   '<h1 class="rich_media_title" id="activity-name">%s</h1>\n%s\n'
                   '<div class="rich_media_content" id="js_content" style="visibility: visible;">\n%s\n</div>\n'
                   '<a id="js_view_source" href="##">阅读原文</a>\n'
                   '</div>\n</div>\n</div>\n</div>' % (esc(art["title"]), meta, render_body(art)))
    fields = [("nickname", acc["nickname"]), ("round_head_img", head_url(acc["head"])), ("user_name", acc["user_name"]),
              ("_ori_article_type", "生活"), ("msg_title", art["title"]), ("msg_desc", art["digest"]),
              ("msg_cdn_url", cover), ("msg_link", link), ("msg_source_url", art["source_url"])]
    if form == "d":
        # Newer page form: d.xxx = xml ? getXmlValue('xxx.DATA') : "value";
        lines = ['var ct = "%d";' % ct, "var d = {};", 'var xml = "";',
                 "d.publish_time = xml ? getXmlValue('publish_time.DATA') : \"%s\";" % bj(ct, "%Y-%m-%d"),
                 "d.ct = xml ? getXmlValue('ct.DATA') : \"%d\";" % ct]
        for k, v in fields[:6] + [("cover", cover)] + fields[6:]:
            lines.append("d.%s = xml ? getXmlValue('%s.DATA') : \"%s\";" % (k, k, js(v)))
        lines += ['d.comment_id = "%s" || "";' % art["comment_id"], "d.is_need_reward = 0;", "d.is_only_read = 0;"]
        scripts = ["\n    ".join(lines), "var _g = window._g || {};\n    _g.appmsgid = '%s' || '';" % mid]
    else:
        # Older page form: var xxx = "value";  ("var ct" first: callers look up "ct" by first match)
        lines = ['var ct = "%d";' % ct]
        for k, v in fields:
            lines.append('var %s = "%s"%s;' % (k, js(v), ".html(false)" if k == "msg_title" else ""))
        lines += ['var appmsgid = "%s" || "" || "";' % mid, 'var comment_id = "%s" || "0" * 1;' % art["comment_id"],
                  'var is_need_reward = "%d";' % (1 if art.get("reward") else 0), 'var is_only_read = "0";',
                  'var copyright_stat = "%s";' % ("1" if art["author"] else "0")]
        scripts = ["\n    ".join(lines)]
    scripts.append('var biz = "" || "" || "%s";\n    var sn = "" || "" || "%s";\n    '
                   'var mid = "" || "" || "%s";\n    var idx = "" || "" || "%s";' % (biz, art["sn"], mid, idx))
    if form == "gallery":
        items = "\n".join("        {\n            width: '32',\n            height: '24',\n            cdn_url: '%s',\n        },"
                          % img_url(b[1], b[2]) for b in art["body"] if b[0] == "img")
        desc = "".join("\\x%02x" % ord(c) if c in "\n\"'\\<>&" else c for c in art.get("gallery_desc", ""))
        scripts.append("window.picture_page_info_list = [\n%s\n    ].slice(0, 20);\n    "
                       "window.desc = \"%s\".replace(/\\r/g, '');" % (items, desc))
    body = content + "\n" + "\n".join('<script type="text/javascript">\n    %s\n</script>' % s for s in scripts)
    return page_shell(art["title"], metas, body)


def notice_page(inner, script="var page_type = \"notice\";"):
    return page_shell("", "", '<div class="weui-msg">\n%s\n</div>\n<script type="text/javascript">\n    %s\n</script>' % (inner, script))


def deleted_page():
    return notice_page('<div class="weui-msg__icon-area"><i class="weui-icon-warn weui-icon_msg"></i></div>\n'
                       '<div class="global_error_msg warn">该内容已被发布者删除</div>')


def moved_page(target):
    acc, msg, art = target
    link = art_url(acc["biz"], msg["mid"], art["idx"], art["sn"])
    return notice_page('<div class="weui-msg__text-area"><h2 class="weui-msg__title">该公众号已迁移</h2>'
                       '<p class="weui-msg__desc">此内容已迁移至新的帐号</p></div>\n'
                       '<div class="weui-msg__opr-area"><a id="js_transfer_link" class="weui-btn weui-btn_primary" '
                       'href="%s">访问文章</a></div>' % link, "var transfer_target_link = '%s';" % link)


def limited_page():
    return notice_page('<div class="qrcheck_msg">访问过于频繁，请用微信扫描二维码进行访问</div>')


def error_page(text="参数错误"):
    return notice_page('<div class="weui-msg__text-area"><h2 class="weui-msg__title">%s</h2></div>' % esc(text))


def no_session_page():
    return notice_page('<div class="weui-msg__text-area"><h2 class="weui-msg__title">失效的验证页面</h2>'
                       '<p class="weui-msg__desc">你暂无权限查看此页面内容</p></div>')


def history_item(acc, msg):
    info = {"id": 1000000000 + int(msg["mid"]) % 1000000, "type": msg["type"], "datetime": msg["datetime"],
            "fakeid": base64.b64decode(acc["biz"]).decode(), "status": 2, "content": msg.get("content", "")}
    item = {"comm_msg_info": info}
    if msg["type"] == 3:
        item["image_msg_ext_info"] = {"cdn_url": cover_url(msg["image"]), "fileid": 0, "length": 300,
                                      "width": 32, "height": 24}
    elif msg["type"] == 49:
        def one(art):
            return {"title": art["title"], "digest": art["digest"], "content": "", "fileid": 0,
                    "content_url": art_url(acc["biz"], msg["mid"], art["idx"], art["sn"], tail="&amp;scene=27#wechat_redirect"),
                    "source_url": art["source_url"], "cover": cover_url(art["cover"]), "author": art["author"],
                    "copyright_stat": 11 if art["author"] else 100, "del_flag": 1,
                    "item_show_type": 8 if art.get("form") == "gallery" else 0, "audio_fileid": 0, "duration": 0,
                    "play_url": "", "malicious_title_reason_id": 0, "malicious_content_type": 0}
        arts = msg["articles"]
        ext = one(arts[0])
        ext.update({"subtype": 9, "is_multi": 1 if len(arts) > 1 else 0,
                    "multi_app_msg_item_list": [one(a) for a in arts[1:]]})
        item["app_msg_ext_info"] = ext
    return item


def history_json(acc, offset, count):
    msgs = acc["messages"]
    page = msgs[offset:offset + count]
    more = 1 if offset + len(page) < len(msgs) else 0
    return {"ret": 0, "errmsg": "ok", "msg_count": len(page), "can_msg_continue": more,
            "general_msg_list": compact({"list": [history_item(acc, m) for m in page]}),
            "next_offset": offset + len(page), "video_count": 1, "use_video_tab": 1, "real_type": 0, "home_page_list": []}


def home_page(acc):
    nonce = hashlib.md5(acc["biz"].encode()).hexdigest()[:10]
    lst = compact({"list": [history_item(acc, m) for m in acc["messages"][:10]]})
    return ('<!DOCTYPE html>\n<html>\n<head>\n<meta charset="utf-8">\n<title>%s</title>\n'
            '<link rel="stylesheet" type="text/css" href="//res.wx.qq.com/mmbizwap/zh_CN/htmledition/style/profile_ext.css">\n'
            '</head>\n<body id="profile_ext">\n'
            '<script nonce="%s" type="text/javascript">\n    window.logs = {pagetime: {}};\n</script>\n'
            '<div class="profile_info_area"><strong class="profile_nickname">%s</strong>'
            '<p class="profile_desc">%s</p></div>\n'
            '<script nonce="%s" type="text/javascript">\n    var nickname = "%s";\n    var headimg = "%s";\n'
            '    var __biz = "%s";\n    var username = "%s";\n</script>\n'
            '<script nonce="%s" type="text/javascript">\n    var msgList = \'%s\';\n\n'
            '    if(!!window.__initCatch){\n        window.__initCatch({ idkey: 1, startKey: 0 });\n    }\n</script>\n'
            '</body>\n</html>\n') % (esc(acc["nickname"]), nonce, esc(acc["nickname"]), esc(acc["description"]), nonce,
                                     js(acc["nickname"]), head_url(acc["head"]), acc["biz"], acc["user_name"], nonce, esc(lst))


def menu_page(acc):
    items = []
    for msg in acc["messages"]:
        for art in msg.get("articles", []):
            if art.get("state") != "deleted":
                items.append({"title": art["title"], "cover": cover_url(art["cover"]), "digest": art["digest"],
                              "link": art_url(acc["biz"], msg["mid"], art["idx"], art["sn"], amp="&"),
                              "sendtime": msg["datetime"]})
    # FineArtListFromMenu cuts the array out between 'appmsg_list":' and ',"cate_list': keep it compact
    data = compact({"appmsg_list": items, "cate_list": [{"id": 1, "name": "全部文章", "appmsg_count": len(items)}]})
    return page_shell(acc["nickname"], "", '<div id="js_homepage" class="homepage">%s</div>\n'
                      '<script type="text/javascript">\n    var homepage_data = %s;\n</script>' % (esc(acc["nickname"]), data))


def sogou_page(word):
    hits = []
    for (biz, mid, idx), (acc, msg, art) in DATA.arts.items():
        if word and art.get("state") is None and word in text_of(art):
            hits.append((msg["datetime"], acc, msg, art))
    hits.sort(key=lambda h: -h[0])
    lis = []
    for n, (ts, acc, msg, art) in enumerate(hits[:10]):
        url = art_url(acc["biz"], msg["mid"], art["idx"], art["sn"], tail="")
        title = esc(art["title"]).replace(esc(word), "<em>%s</em>" % esc(word))
        lis.append('<li id="sogou_vr_11002601_box_%d">\n<div class="txt-box">\n'
                   '<h3><a target="_blank" href="%s" id="sogou_vr_11002601_title_%d" uigs="article_title_%d">%s</a></h3>\n'
                   '<p class="txt-info" id="sogou_vr_11002601_summary_%d">%s</p>\n'
                   '<div class="s-p" t="%d"><span class="all-time-y2">%s</span>'
                   '<span class="s2"><script>document.write(timeConvert(\'%d\'))</script></span></div>\n</div>\n</li>'
                   % (n, url, n, n, title, n, esc(art["digest"]), ts, esc(acc["nickname"]), ts))
    body = ('<ul class="news-list">\n%s\n</ul>' % "\n".join(lis)) if lis else \
        '<div class="no-sosuo" id="noresult_part1_container">暂无与“%s”相关的微信文章</div>' % esc(word)
    return ('<!DOCTYPE html>\n<html>\n<head>\n<meta charset="utf-8">\n<title>%s - 搜狗微信搜索</title>\n'
            '<link rel="stylesheet" href="//dlweb.sogoucdn.com/weixin/css/weixin_join.min.css">\n</head>\n<body>\n'
            '<div class="wrapper" id="wrapper">\n<div class="main-left" id="main">\n<div class="news-box">\n%s\n</div>\n'
            '<div class="p-fy" id="pagebar_container"><span>1</span></div>\n</div>\n</div>\n</body>\n</html>\n'
            % (esc(word), body))


# ---------------------------------------------------------------- WeChat JSON answers

def readlike_json(acc, msg, art):
    with DATA.lock:
        views = DATA.reads.get((acc["biz"], msg["mid"], str(art["idx"])), 0)
    reward = art.get("reward", 0)
    return {"advertisement_num": 0, "advertisement_info": [],
            "appmsgstat": {"show": True, "is_login": True, "liked": False, "read_num": art["read"] + views,
                           "like_num": art["like"], "ret": 0, "real_read_num": 0, "version": 1, "prompted": 1,
                           "like_disabled": False, "style": 1, "video_pv": 0, "video_uv": 0, "friend_like_num": 0,
                           "old_like_num": art["old_like"]},
            "comment_enabled": 1 if art["comment_id"] != "0" else 0, "reward_head_imgs": [],
            "only_fans_can_comment": False, "comment_count": len(art.get("comments", [])), "is_fans": 1,
            "nick_name": "测试读者", "logo_url": head_url("sbHeadC"), "friend_comment_enabled": 1,
            "base_resp": {"ret": 0, "errmsg": "ok", "wxtoken": 777}, "more_read_list": [],
            "can_reward": 1 if reward else 0, "reward_total_count": reward}


def comment_json(acc, msg, art, offset, limit):
    elected = []
    for n, c in enumerate(art.get("comments", []), 1):
        created = msg["datetime"] + int(c["after_hours"] * 3600)
        replies = [{"content": r["content"], "create_time": created + 1800 * (k + 1), "reply_id": k + 1,
                    "uin": 0, "openid": r["openid"], "reply_like_num": r["like"], "reply_is_elected": 1,
                    "to_nick_name": c["nick"] if r["openid"] else "", "to_content": c["content"]}
                   for k, r in enumerate(c["replies"])]
        elected.append({"id": n, "my_id": n, "nick_name": c["nick"], "logo_url": head_url("sbHeadB"),
                        "content": c["content"], "create_time": created, "content_id": "%s%04d" % (art["comment_id"], n),
                        "like_id": 10000 + n, "like_num": c["like"], "like_status": 0, "is_from_friend": 0,
                        "reply_new": {"reply_total_cnt": len(replies), "reply_list": replies, "max_reply_id": len(replies) + 1},
                        "is_from_me": 0, "is_top": c["top"], "identity_name": "", "identity_type": 0})
    return {"base_resp": {"ret": 0, "errmsg": "ok"}, "enabled": 1, "elected_comment": elected[offset:offset + limit],
            "elected_comment_total_cnt": len(elected), "friend_comment": [], "is_fans": 1, "my_comment": [],
            "logo_url": head_url("sbHeadC"), "nick_name": "测试读者", "only_fans_can_comment": False, "ret": 0}


NO_SESSION = {"ret": -3, "errmsg": "no session", "cookie_count": 0}
BAD_KEY_BASE = {"base_resp": {"ret": -3, "errmsg": "no session", "wxtoken": 777}}


# ---------------------------------------------------------------- maker's server

def ret_item(status, typ="", extinfo="", bizlist=None, art_list=None):
    return {"type": typ, "status": status, "imgurl": "", "extinfo": extinfo, "jwt": "",
            "bizlist": bizlist, "artList": art_list}


def biz_info(acc):
    first = next(m for m in acc["messages"] if m["type"] == 49)
    a = first["articles"][0]
    return {"id": "0", "biz": acc["biz"], "bizname": acc["nickname"], "bizID": acc["alias"], "biztmpid": acc["user_name"],
            "bizdescription": acc["description"], "artCount": len(acc["messages"]), "headurl": head_url(acc["head"]),
            "showinfourl": "", "recentArtList": None, "status": "", "extinfo": "",
            "onearturl": art_url(acc["biz"], first["mid"], a["idx"], a["sn"], amp="&", tail="")}


def monitor_articles(acc, start):
    out = []
    for msg in acc["messages"]:
        if msg["datetime"] <= start:
            continue
        base = {"id": 0, "biz": acc["biz"], "bizname": acc["nickname"], "pubdate": bj(msg["datetime"], "%Y%m%d"),
                "pubTime": bj(msg["datetime"], "%H:%M:%S"), "pubstamp": str(msg["datetime"]), "arttype": str(msg["type"]),
                "artidx": "1", "delflag": "1", "arturl": "", "title": "", "digest": "", "author": "",
                "coverurl": "", "content": "", "yuanwenurl": "", "copyright": ""}
        if msg["type"] == 1:
            out.append(dict(base, title=msg["content"], content=msg["content"]))
        elif msg["type"] == 3:
            out.append(dict(base, title="图片", arturl=cover_url(msg["image"]), coverurl=cover_url(msg["image"])))
        else:
            for art in msg["articles"]:
                out.append(dict(base, artidx=str(art["idx"]), title=art["title"], digest=art["digest"],
                                author=art["author"], coverurl=cover_url(art["cover"]), yuanwenurl=art["source_url"],
                                arturl=art_url(acc["biz"], msg["mid"], art["idx"], art["sn"], amp="&", tail=""),
                                copyright="11" if art["author"] else "100"))
    for a in out:
        a["pubdate_idx"] = a["pubdate"] + "_" + a["artidx"]
    return out


def parse_capture(text):
    """Captured request lines: '<<<checkstr>>>', then a raw HTTP request (request line, headers)."""
    lines = text.replace("\r\n", "\n").split("\n")
    if not lines or lines[0].strip() != "<<<checkstr>>>":
        log("capture without <<<checkstr>>> first line")
    query, cookie = {}, ""
    for line in lines:
        words = line.split()
        if not query and len(words) >= 2 and words[0] in ("GET", "POST") and "?" in words[1]:
            for pair in words[1].split("?", 1)[1].replace("&amp;", "&").split("&"):
                if "=" in pair:
                    k, v = pair.split("=", 1)
                    query[k] = v            # kept URL-encoded: the program pastes them into URLs as they are
        elif line.lower().startswith("cookie:"):
            cookie = line.split(":", 1)[1].strip()
    jar = {}
    for part in cookie.split(";"):
        if "=" in part:
            k, v = part.split("=", 1)
            jar[k.strip()] = v.strip()
    if not query.get("key") or not query.get("uin"):
        return None
    ext = {"uin": query["uin"], "key": query["key"], "pass_ticket": query.get("pass_ticket") or jar.get("pass_ticket", "")}
    for k in ("appmsg_token", "devicetype", "clientversion", "wxtoken"):
        v = query.get(k) or jar.get(k)
        if v:
            ext[k] = v
    ext["Cookie"] = cookie
    return ext


def maker(endpoint, f):
    if not check_sign(f):
        return {"status": "fail", "extinfo": "wrong sign"}
    typ = f.get("type", "")
    if endpoint == "GetArtFromJson":
        if typ == "genCommentArgs":
            try:
                ext = parse_capture(des_decrypt(f.get("data", "")))
            except Exception as e:              # not base64 / wrong key / not UTF-8
                log("genCommentArgs: cannot decrypt data: %s" % e)
                ext = None
            if ext is None:
                return {"status": "fail", "extinfo": ""}
            with DATA.lock:
                DATA.last_capture = ext
            return {"status": "ok", "extinfo": des_encrypt(json.dumps(ext, ensure_ascii=False))}
        if typ == "genCommentArgs_m":
            with DATA.lock:
                ext = DATA.last_capture
            if ext is None:
                return {"status": "fail", "extinfo": ""}
            return {"status": "ok", "extinfo": des_encrypt(json.dumps(ext, ensure_ascii=False))}
        return {"status": "fail", "extinfo": "unknown type"}
    if endpoint == "RequestQR":
        qid = secrets.token_hex(8)
        with DATA.lock:
            DATA.qrs[qid] = 0
        return {"status": "ok", "extinfo": qid, "imgurl": "http://%s/r/qrimg/%s.png" % (MAKER_HOST, qid)}
    if endpoint == "CheckQRScanedLoop":
        with DATA.lock:
            qid = f.get("qrid")
            if qid not in DATA.qrs:
                return {"status": "fail", "extinfo": "unknown qr"}
            DATA.qrs[qid] += 1
            if DATA.qrs[qid] == 1:
                return {"status": "wait", "extinfo": ""}
            if qid not in DATA.tokens:
                DATA.tokens[qid] = ("standin." + secrets.token_hex(16), "测试用户%d" % (len(DATA.tokens) + 1))
            jwt, user = DATA.tokens[qid]
        return {"status": "ok", "extinfo": jwt, "jwt": jwt, "username": user, "isvip": False}
    if endpoint == "HandleMonitorArt":
        jwt = f.get("jwt", "")
        with DATA.lock:
            if jwt not in [t[0] for t in DATA.tokens.values()]:     # only a token that CheckQRScanedLoop handed out
                return ret_item("nologin", typ, "请先登录")
            mine = DATA.tracked.setdefault(jwt, [])
            biz = f.get("biz", "")
            if typ == "addmonitorbiz":
                if biz not in DATA.accounts:
                    return ret_item("nobiz", typ)
                if biz not in mine:
                    if len(mine) >= TRACK_LIMIT:
                        return ret_item("countlimit", typ, "达到最多跟踪数量")
                    mine.append(biz)
            elif typ == "delmonitorbiz":
                if biz not in mine:
                    return ret_item("nobiz", typ)
                mine.remove(biz)
            elif typ != "monitorart":
                return ret_item("fail", typ, "unknown type")
            accs = [DATA.accounts[b] for b in mine]
        bizlist = [biz_info(a) for a in accs]
        if typ != "monitorart":
            return ret_item("ok", typ, "", bizlist, [])
        try:
            start = int(f.get("startstamp", "0") or 0)
        except ValueError:
            start = 0
        arts = [a for acc in accs for a in monitor_articles(acc, start)]
        return ret_item("ok", typ, "", bizlist, arts)
    return None


# ---------------------------------------------------------------- HTTP

class Handler(BaseHTTPRequestHandler):
    server_version = "standin/1"

    def log_message(self, fmt, *args):
        log("%s %s" % (self.address_string(), fmt % args))

    def send(self, code, body, ctype="text/html; charset=utf-8"):
        if isinstance(body, (dict, list)):
            body, ctype = json.dumps(body, ensure_ascii=False), "application/json; charset=utf-8"
        if isinstance(body, str):
            body = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.send_header("Connection", "close")     # one request per connection: no client reuses a closed socket
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(body)

    def do_GET(self):
        self.route({})

    do_HEAD = do_GET

    def do_POST(self):
        n = int(self.headers.get("Content-Length") or 0)
        raw = self.rfile.read(n).decode("utf-8", "replace") if n else ""
        self.route(parse_query(raw) if "json" not in (self.headers.get("Content-Type") or "") else json.loads(raw or "{}"))

    def do_CONNECT(self):
        # PDFHelper sends wkhtmltopdf through this server as a proxy: a https tunnel goes nowhere.
        self.send(403, "stand-in: no tunnels", "text/plain; charset=utf-8")

    def route(self, form):
        try:
            path, _, q = self.path.partition("?")
            path = path[len("http:/"):] if path.startswith("http://") else path   # a proxy request names its host
            host, _, rest = path.lstrip("/").partition("/")
            rest = "/" + rest
            query = parse_query(q)
            if host == MP:
                return self.wechat(rest, query, form)
            if host in IMAGE_HOSTS:
                for seg in rest.split("/"):
                    for ext, ctype in (("png", "image/png"), ("jpg", "image/jpeg")):
                        f = os.path.join(DATA.folder, "media", "%s.%s" % (seg, ext))
                        if seg and os.path.isfile(f):
                            return self.send_file(f, ctype)
                return self.send(404, "no such image", "text/plain; charset=utf-8")
            if host == "res.wx.qq.com" and rest == "/voice/getvoice" and query.get("mediaid") in DATA.voices:
                return self.send_file(os.path.join(DATA.folder, "media", "sbVoice.mp3"), "audio/mpeg")
            if host == "ugcyd.qq.com" and rest.endswith(".mp4") and rest[1:-4] in DATA.videos:
                return self.send_file(os.path.join(DATA.folder, "media", "sbVideo.mp4"), "video/mp4")
            if host == "weixin.sogou.com" and rest == "/weixin":
                return self.send(200, sogou_page(query.get("query", "").strip()))
            if host == MAKER_HOST and rest.startswith("/r/qrimg/"):        # the sign-in QR that RequestQR names
                return self.send_file(os.path.join(DATA.folder, "media", "qr.png"), "image/png")
            if host == MAKER_HOST and rest.startswith("/r/download/"):     # 下载补丁: the update installer, a dummy
                return self.send(200, b"stand-in system update installer\n", "application/octet-stream")
            if host == MAKER_HOST and rest.startswith("/r/"):
                if self.command != "POST":
                    return self.send(405, {"status": "fail", "extinfo": "POST only"})
                fields = dict(query, **form)
                ans = maker(rest[3:].strip("/"), fields)
                if ans is not None:
                    return self.send(200, ans)
            return self.send(404, "stand-in: nothing at %s%s" % (host, rest), "text/plain; charset=utf-8")
        except Exception as e:          # keep serving; tell the caller what broke
            log("error on %s: %r" % (self.path, e))
            return self.send(500, "stand-in error: %r" % e, "text/plain; charset=utf-8")

    def send_file(self, path, ctype):
        with open(path, "rb") as fh:
            self.send(200, fh.read(), ctype)

    def wechat(self, rest, q, form):
        p = dict(q, **form)
        if rest == "/":                 # the public front page, which 设置 → 测试 opens
            return self.send(200, page_shell("微信公众平台", "", "<h1>微信公众平台</h1>"))
        if rest == "/s":
            hit = DATA.find(p.get("__biz", ""), p.get("mid", ""), p.get("idx", "1"), p.get("sn"))
            if not hit:
                return self.send(404, error_page())
            acc, msg, art = hit
            state = art.get("state")
            if state == "deleted":
                return self.send(200, deleted_page())
            if state == "limited":
                return self.send(200, limited_page())
            if state == "moved":
                t = art["moved_to"]
                return self.send(200, moved_page(DATA.find(t["biz"], t["mid"], t["idx"])))
            with DATA.lock:
                k = (acc["biz"], msg["mid"], str(art["idx"]))
                DATA.reads[k] = DATA.reads.get(k, 0) + 1
            return self.send(200, article_page(acc, msg, art))
        if rest == "/mp/homepage":
            acc = DATA.accounts.get(p.get("__biz", ""))
            return self.send(200, menu_page(acc)) if acc else self.send(404, error_page())
        if rest == "/mp/profile_ext":
            acc = DATA.accounts.get(p.get("__biz", ""))
            ok = DATA.session(p.get("uin", ""), p.get("key", "")) == "ok"
            if p.get("action") == "home":
                if not ok:
                    return self.send(200, no_session_page())
                return self.send(200, home_page(acc)) if acc else self.send(404, error_page())
            if p.get("action") == "getmsg":
                if not ok:
                    return self.send(200, NO_SESSION)
                if not acc:
                    return self.send(200, {"ret": -2, "errmsg": "invalid args"})
                try:
                    offset, count = int(p.get("offset") or 0), min(int(p.get("count") or 10), 10)
                except ValueError:
                    return self.send(200, {"ret": -2, "errmsg": "invalid args"})
                return self.send(200, history_json(acc, max(offset, 0), max(count, 1)))
        if rest == "/mp/getappmsgext":
            if DATA.session(q.get("uin", ""), q.get("key", "")) != "ok":
                return self.send(200, BAD_KEY_BASE)
            hit = DATA.find(p.get("__biz", ""), p.get("mid", ""), p.get("idx", "1"), p.get("sn"))
            if not hit:
                return self.send(200, {"base_resp": {"ret": -2, "errmsg": "invalid args", "wxtoken": 777}})
            return self.send(200, readlike_json(*hit))
        if rest == "/mp/appmsg_comment" and p.get("action") == "getcomment":
            if DATA.session(p.get("uin", ""), p.get("key", "")) != "ok":
                return self.send(200, {"base_resp": {"ret": -3, "errmsg": "no session"}})
            acc = DATA.accounts.get(p.get("__biz", ""))
            cid = p.get("comment_id", "")
            hit = None
            for a_msg in (acc or {}).get("messages", []):
                for art in a_msg.get("articles", []):
                    if cid and art["comment_id"] == cid:
                        hit = (acc, a_msg, art)
            if not hit:
                return self.send(200, {"base_resp": {"ret": 0, "errmsg": "ok"}, "enabled": 0, "elected_comment": [],
                                       "elected_comment_total_cnt": 0})
            try:
                offset, limit = int(p.get("offset") or 0), int(p.get("limit") or 100)
            except ValueError:
                offset, limit = 0, 100
            return self.send(200, comment_json(*hit, offset, limit))
        return self.send(404, error_page())


def main():
    global DATA, QUIET
    ap = argparse.ArgumentParser(description="Stand-in for WeChat's and the maker's servers (made-up data).")
    ap.add_argument("--port", type=int, default=8000, help="port on 127.0.0.1; 0 picks a free one")
    ap.add_argument("--data", default=os.path.join(HERE, "data"), help="data folder (standin.json, media/)")
    ap.add_argument("--quiet", action="store_true", help="no request log on stderr")
    args = ap.parse_args()
    QUIET = args.quiet
    DATA = Data(args.data)
    httpd = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    httpd.daemon_threads = True
    print("PORT %d" % httpd.server_address[1], flush=True)

    def stop(signum, frame):
        threading.Thread(target=httpd.shutdown, daemon=True).start()
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    httpd.serve_forever()
    httpd.server_close()
    log("stopped")


if __name__ == "__main__":
    main()
