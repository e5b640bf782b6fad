#!/usr/bin/env python3
"""Stand-in for every web service that the program calls (a test stand-in, not the real sites).

The auction and shopping sites, the rating pages, the exchange rates, the translation and the
maker's version check are gone or out of reach, so this one server answers for all of them. The
program reaches it unchanged: it runs with http_proxy=http://127.0.0.1:PORT, Mono sends each
request here with its full address, and the answer is chosen by host and path. Every answer is
computed from data.json beside this file: listings (their end times counted from this server's
start), sellers and their ratings, categories, the two rates and a word list.

    python3 stubs/server.py PORT [DATA_FILE]
"""
import hashlib, hmac, base64, html, json, os, struct, sys, threading, time, zlib
from datetime import datetime, timedelta, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs, quote

STARTED = datetime.now().astimezone()
DATA = {}
AWS_SECRET = os.environ.get("STUB_AWS_SECRET", "YOUR_AWS_SECRET_KEY")


# ---------- the data ----------

def live(site):
    """The site's listings that have started and not yet ended, with their end time."""
    now = datetime.now().astimezone()
    out = []
    for it in DATA["listings"]:
        if it["site"] != site:
            continue
        if STARTED + timedelta(seconds=it.get("starts_in_seconds", 0)) > now:
            continue
        end = STARTED + timedelta(minutes=it.get("ends_in_minutes", 60 * 24 * 30))
        if end <= now:
            continue
        # A listing with price_step is bid up by that much, one bid more, each minute.
        steps = int((now - STARTED).total_seconds() // 60) if "price_step" in it else 0
        out.append(dict(it, end=end, price=it["price"] + steps * it.get("price_step", 0), bids=it.get("bids", 0) + steps))
    return out


def find(site, item_id):
    for it in live(site):
        if it["id"] == item_id:
            return it
    return None


def search(site, keyword, low=None, high=None, category=None, ng=None):
    words = [w for w in keyword.replace("\u3000", " ").split(" ") if w]
    ngs = [w for w in (ng or "").replace("\u3000", " ").split(" ") if w]
    out = []
    for it in live(site):
        if not words or not all(w in it["title"] for w in words):
            continue
        if any(w in it["title"] for w in ngs):
            continue
        if low and it["price"] < int(low):
            continue
        if high and it["price"] > int(high):
            continue
        if category and category not in ("All", it.get("category"), parent_of(site, it.get("category"))):
            continue
        out.append(it)
    return out


def parent_of(site, cat_id):
    for c in DATA["categories"].get(site, []):
        if c["id"] == cat_id:
            return c.get("parent")
    return None


def category(site, cat_id):
    for c in DATA["categories"].get(site, []):
        if c["id"] == cat_id:
            return c
    return None


def seller(site, name):
    return DATA["sellers"].get(site + ":" + name)


def seller_by_uno(uno):
    for key, s in DATA["sellers"].items():
        if key.startswith("楽天:") and s.get("uno") == uno:
            return key.split(":", 1)[1], s
    return None, None


def page(items, number, size):
    return items[(number - 1) * size: number * size]


def pages(items, size):
    return max(1, (len(items) + size - 1) // size)


def e(s):
    return html.escape(str(s), quote=False)


def image_url(it):
    return "http://thumbnail.example/%s.png" % quote(it["site"] + "_" + it["id"])


def png(seed, size=48):
    """A small PNG of one colour, drawn from seed."""
    r, g, b = hashlib.md5(seed.encode("utf-8")).digest()[:3]
    raw = b"".join(b"\0" + bytes([r, g, b]) * size for _ in range(size))

    def chunk(kind, body):
        return struct.pack(">I", len(body)) + kind + body + struct.pack(">I", zlib.crc32(kind + body) & 0xffffffff)

    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", size, size, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(raw)) + chunk(b"IEND", b""))


# ---------- ヤフー ----------

YAHOO_ICONS = ["NewIcon", "StoreIcon", "CheckIcon", "PublicIcon", "FeaturedIcon", "FreeShippingIcon", "EscrowIcon",
               "NewItemIcon", "YBankIcon", "WrappingIcon", "BuynowIcon", "EasyPaymentIcon"]


def yahoo_item(it):
    icons = "".join("<%s>http://icon.example/%s.gif</%s>" % (i, i, i) for i in YAHOO_ICONS if i in it.get("options", []))
    bid = "<BidOrBuy>%d.00</BidOrBuy>" % it["buy_now"] if it.get("buy_now") else ""
    return ("<Item><AuctionID>%s</AuctionID><Title>%s</Title><CategoryId>%s</CategoryId>"
            "<Seller><Id>%s</Id><ItemListUrl>http://auctions.yahooapis.jp/AuctionWebService/V2/sellingList?sellerID=%s</ItemListUrl></Seller>"
            "<ItemUrl>http://auctions.yahooapis.jp/AuctionWebService/V2/auctionItem?auctionID=%s</ItemUrl>"
            "<AuctionItemUrl>http://page.auctions.yahoo.co.jp/jp/auction/%s</AuctionItemUrl>"
            "<Image width=\"100\" height=\"100\">%s</Image><OriginalImageNum>1</OriginalImageNum>"
            "<CurrentPrice>%d.00</CurrentPrice><Bids>%d</Bids><EndTime>%s</EndTime>%s<IsReserved>false</IsReserved>"
            "<Option>%s</Option></Item>\n") % (
        e(it["id"]), e(it["title"]), e(it.get("category", "")), e(it["seller"]), e(it["seller"]), e(it["id"]), e(it["id"]),
        image_url(it), it["price"], it.get("bids", 0), it["end"].isoformat(timespec="seconds"), bid, icons)


def yahoo_search(q):
    items = search("ヤフー", q.get("query", ""), q.get("aucminprice"), q.get("aucmaxprice"), q.get("category"))
    n = int(q.get("page", "1"))
    shown = page(items, n, 20)
    return ('<?xml version="1.0" encoding="UTF-8"?>\n<ResultSet xmlns="urn:yahoo:jp:auc:search" totalResultsAvailable="%d" '
            'totalResultsReturned="%d" firstResultPosition="%d">\n<Result>\n%s</Result>\n</ResultSet>\n') % (
        len(items), len(shown), (n - 1) * 20 + 1, "".join(yahoo_item(it) for it in shown))


def yahoo_auction_item(q):
    it = find("ヤフー", q.get("auctionID", ""))
    if it is None:
        return '<?xml version="1.0" encoding="UTF-8"?>\n<Error><Message>not found</Message></Error>\n'
    cat = category("ヤフー", it.get("category")) or {}
    return ('<?xml version="1.0" encoding="UTF-8"?>\n<ResultSet totalResultsAvailable="1" totalResultsReturned="1" firstResultPosition="1">'
            "<Result><AuctionID>%s</AuctionID><CategoryID>%s</CategoryID><CategoryPath>%s</CategoryPath><Title>%s</Title>"
            "<Seller><Id>%s</Id></Seller><Price>%d.00</Price><Bids>%d</Bids><EndTime>%s</EndTime></Result></ResultSet>\n") % (
        e(it["id"]), e(it.get("category", "")), e(cat.get("path", "")), e(it["title"]), e(it["seller"]), it["price"],
        it.get("bids", 0), it["end"].isoformat(timespec="seconds"))


def bid_time(b):
    return datetime.now().astimezone() - timedelta(minutes=b["minutes_ago"])


def yahoo_bid_history(q):
    it = find("ヤフー", q.get("auctionID", "")) or {}
    rows = "".join("<Result><Bidder><Id>%s</Id></Bidder><Price>%d.00</Price><Date>%s</Date><IsCanceled>false</IsCanceled></Result>\n" % (
        e(b["bidder"]), b["price"], bid_time(b).isoformat(timespec="seconds")) for b in it.get("bid_history", []))
    return '<?xml version="1.0" encoding="UTF-8"?>\n<ResultSet totalResultsAvailable="%d">\n%s</ResultSet>\n' % (
        len(it.get("bid_history", [])), rows)


def yahoo_selling_list(q):
    items = [it for it in live("ヤフー") if it["seller"] == q.get("sellerID")]
    return ('<?xml version="1.0" encoding="UTF-8"?>\n<ResultSet totalResultsAvailable="%d" totalResultsReturned="%d" firstResultPosition="1">'
            "\n<Result>\n%s</Result>\n</ResultSet>\n") % (len(items), len(items), "".join(yahoo_item(it) for it in items))


def yahoo_rating(q):
    s = seller("ヤフー", q.get("userID", ""))
    if s is None:
        return "<HTML><BODY>このIDは存在しません</BODY></HTML>"
    out = ["<HTML><BODY><TABLE><TR><TD><SMALL>非常に良い・良い</SMALL></TD>",
           "<TD NOWRAP><FONT SIZE=\"-1\">%s</FONT></TD>" % format(s["good"], ","),
           "<TD><SMALL>非常に悪い・悪い</SMALL></TD><TD NOWRAP><FONT SIZE=\"-1\">%s</FONT></TD></TR></TABLE><TABLE>" % format(s["bad"], ",")]
    for c in s.get("comments", []):
        text = e(c["text"]) + ("<br>返答：" + e(c["reply"]) if c.get("reply") else "")
        out.append("<!--RATING INFO--><tr><td><b>評価：</b> <b>%s</b></td></tr>"
                   "<tr><td><small><b>評価者：</b> <A href=\"http://auctions.yahoo.co.jp/jp/show/rating?userID=%s\">%s</A>"
                   " (<A HREF=\"http://auctions.yahoo.co.jp/jp/show/rating?userID=%s&filter=-1\">%s</A>)</small></td></tr>"
                   "<tr><td><!--COMMENT--><table width=\"100%%\"><tr><td>%s</td></tr></table></td></tr>"
                   "<tr><td colspan=\"3\"><IMG SRC=\"http://i.yimg.jp/images/clear.gif\" WIDTH=\"1\" HEIGHT=\"1\"></td></tr>" % (
                       e(c["rating"]), e(c["by"]), e(c["by"]), e(c["by"]), e(c["by_rating"]), text))
    out.append("</TABLE></BODY></HTML>")
    return "\n".join(out)


def yahoo_shop(q):
    items = search("ヤフーショッピング", q.get("query", ""), q.get("price_from"), q.get("price_to"), q.get("category_id"))
    hits = int(q.get("hits", "20"))
    offset = int(q.get("offset", "0"))
    shown = items[offset: offset + hits]
    body = "".join(
        "<Hit index=\"%d\"><Name>%s</Name><Url>http://store.shopping.yahoo.co.jp/%s/%s.html?sc_e=afvc&amp;x=1</Url><Code>%s</Code>"
        "<Image><Id>%s</Id><Small>%s</Small><Medium>%s</Medium></Image><Price currency=\"JPY\">%d</Price>"
        "<Shipping><Code>%d</Code><Name>送料</Name></Shipping><Store><Id>%s</Id><Name>%s</Name><IsBestStore>%s</IsBestStore></Store></Hit>\n" % (
            offset + i + 1, e(it["title"]), e(it["seller"]), e(it["id"]), e(it["id"]), e(it["id"]), image_url(it), image_url(it),
            it["price"], it.get("shipping", 0), e(it["seller"]), e(it["seller"]), "true" if it.get("best_store") else "false")
        for i, it in enumerate(shown))
    return ('<?xml version="1.0" encoding="UTF-8"?>\n<ResultSet xmlns="urn:yahoo:jp:itemSearch" totalResultsAvailable="%d" '
            'totalResultsReturned="%d" firstResultPosition="%d">\n<Result>\n%s</Result>\n</ResultSet>\n') % (
        len(items), len(shown), offset + 1, body)


# ---------- 楽天 ----------

def rakuten_url(it):
    prefix, shop, number = it["id"].split(":")
    return "http://auction.item.rakuten.co.jp/%s/%s/%s/" % (shop, prefix, number)


def rakuten_time(t):
    return t.strftime("%Y-%m-%d %H:%M:%S")


def rakuten_auction_item(it):
    url = rakuten_url(it)
    return ("<Item><itemName>%s</itemName><itemCode>%s</itemCode><itemPrice>%d</itemPrice><itemUrl>%s</itemUrl>"
            "<affiliateUrl>%s</affiliateUrl><mediumImageUrl>%s</mediumImageUrl><blowFlag>%d</blowFlag><bidCount>%d</bidCount>"
            "<taxFlag>%d</taxFlag><postageFlag>%d</postageFlag><creditCardFlag>%d</creditCardFlag>"
            "<startTime>%s</startTime><endTime>%s</endTime><shopName>%s</shopName><shopStatusFlag>%d</shopStatusFlag>"
            "<auctionGenreId>%s</auctionGenreId></Item>\n") % (
        e(it["title"]), e(it["id"]), it["price"], url, url, image_url(it), 1 if it.get("buy_now") else 0, it.get("bids", 0),
        it.get("tax", 0), it.get("postage", 0), it.get("card", 0), rakuten_time(STARTED), rakuten_time(it["end"]),
        e(it["seller"]), it.get("seller_type", 1), e(it.get("category", "")))


def rakuten_shop_item(it):
    shop, number = it["id"].split(":")
    url = "http://item.rakuten.co.jp/%s/%s/" % (shop, number)
    return ("<Item><itemName>%s</itemName><itemCode>%s</itemCode><itemPrice>%d</itemPrice><itemUrl>%s</itemUrl>"
            "<affiliateUrl>%s</affiliateUrl><mediumImageUrl>%s</mediumImageUrl><taxFlag>%d</taxFlag><postageFlag>%d</postageFlag>"
            "<creditCardFlag>%d</creditCardFlag><asurakuFlag>%d</asurakuFlag><shopName>%s</shopName><genreId>%s</genreId></Item>\n") % (
        e(it["title"]), e(it["id"]), it["price"], url, url, image_url(it), it.get("tax", 0), it.get("postage", 0),
        it.get("card", 0), it.get("asuraku", 0), e(it["seller"]), e(it.get("category", "")))


def rakuten_xml(status, body, count=0, page_number=1, page_count=1):
    return ('<?xml version="1.0" encoding="UTF-8"?>\n<Response><header:Header><Status>%s</Status></header:Header><Body>'
            "<count>%d</count><page>%d</page><pageCount>%d</pageCount><Items>\n%s</Items></Body></Response>\n") % (
        status, count, page_number, page_count, body)


def rakuten_api(q):
    op = q.get("operation")
    if op == "AuctionItemSearch":
        items = search("楽天", q.get("keyword", ""), q.get("minItemPrice"), q.get("maxItemPrice"),
                       q.get("auctionGenreId"), q.get("NGKeyword"))
        items = [it for it in items if not (q.get("blowFlag") == "1" and not it.get("buy_now"))]
        items = [it for it in items if not (q.get("itemType") and int(q["itemType"]) != it.get("seller_type", 1))]
        items.sort(key=lambda it: it["end"])
        n = int(q.get("page", "1"))
        return rakuten_xml("Success", "".join(rakuten_auction_item(it) for it in page(items, n, 30)), len(items), n, pages(items, 30))
    if op == "ItemSearch":
        items = search("楽天市場", q.get("keyword", ""), q.get("minPrice"), q.get("maxPrice"), q.get("auctionGenreId"), q.get("NGKeyword"))
        n = int(q.get("page", "1"))
        return rakuten_xml("Success", "".join(rakuten_shop_item(it) for it in page(items, n, 30)), len(items), n, pages(items, 30))
    if op == "AuctionItemCodeSearch":
        it = find("楽天", q.get("itemCode", ""))
        return rakuten_xml("Success" if it else "NotFound", rakuten_auction_item(it) if it else "", 1 if it else 0)
    if op == "AuctionBidHistory":
        it = find("楽天", q.get("itemCode", "")) or {}
        rows = "".join("<Bid><bidderName>%s</bidderName><bidPrice>%d</bidPrice><bidTime>%s</bidTime></Bid>\n" % (
            e(b["bidder"]), b["price"], rakuten_time(bid_time(b))) for b in it.get("bid_history", []))
        return rakuten_xml("Success" if rows else "NotFound", rows, len(it.get("bid_history", [])))
    if op == "AuctionUserItemSearch":
        name, _ = seller_by_uno(q.get("uno", ""))
        name = name or q.get("shopName")
        items = [it for it in live("楽天") if it["seller"] == name]
        return rakuten_xml("Success", "".join(rakuten_auction_item(it) for it in items), len(items))
    if op == "AuctionGenreSearch":
        c = category("楽天", q.get("auctionGenreId", ""))
        if c is None:
            return rakuten_xml("NotFound", "")
        return ('<?xml version="1.0" encoding="UTF-8"?>\n<Response><Body><AuctionGenre><current><genreId>%s</genreId>'
                "<genreName>%s</genreName><genreLevel>%d</genreLevel></current></AuctionGenre></Body></Response>\n") % (
            e(c["id"]), e(c["name"]), 1 if c.get("parent") == "0" else 2)
    return rakuten_xml("wrong_parameter", "")


def rakuten_item_page(path):
    parts = [p for p in path.split("/") if p]
    if len(parts) != 3:
        return None
    it = find("楽天", "%s:%s:%s" % (parts[1], parts[0], parts[2]))
    if it is None:
        return None
    s = seller("楽天", it["seller"]) or {}
    return ("<html><head><title>%s</title></head><body><h1>%s</h1>\n<div class=\"mainInformation author\">出品者 : "
            "<a href=\"http://rating.auction.rakuten.co.jp/rms/mya/as/passive?uno=%s\">%s</a><img src=\"http://icon.example/a.gif\"></div>"
            "</body></html>") % (e(it["title"]), e(it["title"]), e(s.get("uno", "")), e(it["seller"]))


def rakuten_rating(q):
    name, s = seller_by_uno(q.get("uno", ""))
    if s is None:
        return "<html><body>該当する会員はいません</body></html>"
    out = ["<html><body><b><font color=\"#000000\">%s さんの評価</font></b>" % e(name),
           "<table><tr><td><img src=\"https://image.auction.rakuten.co.jp/acom/pc/img/my/usr/yoi_38.gif\" width=\"38\"> 良い</td>"
           "<td><b>%s</b></td><td>悪い</td><td><b>%s</b></td></tr></table>" % (format(s["good"], ","), format(s["bad"], ","))]
    for c in s.get("comments", []):
        text = e(c["text"]) + ("<br>返答コメント：" + e(c["reply"]) if c.get("reply") else "")
        out.append("<table width=\"570\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\"><tr><td><font><b>%s</b></font></td>"
                   "<td><font size=\"-1\"><a href=\"http://rating.auction.rakuten.co.jp/rms/mya/as/passive?uno=%s\">%s</a>"
                   " (<a href=\"http://rating.auction.rakuten.co.jp/rms/mya/as/passive?uno=%s\">%s</a>)</font></td></tr>"
                   "<tr><td><b>商品名：</b> <font size=\"-1\">%s</font></td></tr><tr><td><b>評価コメント：</b>%s"
                   "<img src=\"http://icon.example/line.gif\"></td></tr></table>" % (
                       e(c["rating"]), e(c["by_uno"]), e(c["by"]), e(c["by_uno"]), e(c["by"]), e(c.get("item", "")), text))
    out.append("</body></html>")
    return "\n".join(out)


# ---------- ビッダーズ ----------

def bidders_item(it):
    left = it["end"] - datetime.now().astimezone()
    return ("<ItemInfo><ItemNo>%s</ItemNo><ItemName>%s</ItemName><ExhibitorId>%s</ExhibitorId><BidNum>%d</BidNum>"
            "<CurrentPrice>%d円</CurrentPrice><EndDate>%s</EndDate><CategoryId>%s</CategoryId><RemainTime>%d時間</RemainTime>"
            "<ImageUrl>%s</ImageUrl><ItemNum>1</ItemNum></ItemInfo>\n") % (
        e(it["id"]), e(it["title"]), e(it["seller"]), it.get("bids", 0), it["price"], it["end"].strftime("%m/%d %H:%M"),
        e(it.get("category", "")), left.total_seconds() // 3600, image_url(it))


def bidders_xml(q):
    if "exhibit_id" in q:
        it = find("ビッダーズ", q["exhibit_id"])
        items = [it] if it else []
    elif "exhibitor_id" in q:
        items = [it for it in live("ビッダーズ") if it["seller"] == q["exhibitor_id"]]
    else:
        items = search("ビッダーズ", q.get("keyword", ""), q.get("clow"), q.get("chigh"), q.get("categ_id"))
    n = int(q.get("page", "1"))
    size = int(q.get("ipp", "20"))
    return ('<?xml version="1.0" encoding="UTF-8"?>\n<Result><Request><Page>%d</Page></Request><TotalCount>%d</TotalCount>'
            "<ItemList>\n%s</ItemList></Result>\n") % (n, len(items), "".join(bidders_item(it) for it in page(items, n, size)))


def bidders_bid_history(q):
    it = find("ビッダーズ", q.get("exhibit_id", "")) or {}
    rows = "".join("<Bid_Node><Bidder_Id>%s</Bidder_Id><Bid_Price>%d</Bid_Price><Bid_Date>%s</Bid_Date></Bid_Node>\n" % (
        e(b["bidder"]), b["price"], bid_time(b).strftime("%Y/%m/%d %H:%M:%S")) for b in it.get("bid_history", []))
    return '<?xml version="1.0" encoding="UTF-8"?>\n<Result><Request><Func>bid_history</Func></Request>\n%s</Result>\n' % rows


def bidders_category(q):
    c = category("ビッダーズ", q.get("categ_id", ""))
    if c is None:
        return '<?xml version="1.0" encoding="UTF-8"?>\n<Result><Request><Func>category</Func></Request></Result>\n'
    children = "".join("<Category><Category_Id>%s</Category_Id><Category_Name>%s</Category_Name></Category>" % (e(x["id"]), e(x["name"]))
                       for x in DATA["categories"]["ビッダーズ"] if x.get("parent") == c["id"])
    parent = "" if c.get("parent") in (None, "0") else c["parent"]
    return ('<?xml version="1.0" encoding="UTF-8"?>\n<Result><Request><Func>category</Func><Categ_Id>%s</Categ_Id></Request>'
            "<Category_Node><Category_Id>%s</Category_Id><Parent_Category_Id>%s</Parent_Category_Id><Category_Name>%s</Category_Name>"
            "</Category_Node><Child_Categorys> %s</Child_Categorys></Result>\n") % (e(c["id"]), e(c["id"]), e(parent), e(c["name"]), children)


def bidders_eval(path):
    s = seller("ビッダーズ", path.rstrip("/").split("/")[-1])
    if s is None:
        return "<html><body>ユーザーが見つかりません</body></html>"
    return ("<html><body><table><tr><td width=\"100%%\" colspan=\"2\" class=\"text12\">評価</td></tr>"
            "<tr><td>良い</td><td align=\"center\"><b>%s</b></td></tr><tr><td>悪い</td><td align=\"center\"><b>%s</b></td></tr>"
            "</table></body></html>") % (format(s["good"], ","), format(s["bad"], ","))


# ---------- アマゾン ----------

def amazon(q, host):
    # The request must be signed as SignedRequestHelper signs it: Timestamp, then HMAC-SHA256 over
    # the sorted, percent-encoded parameters.
    canonical = "&".join("%s=%s" % (quote(k, safe="-_.~"), quote(v, safe="-_.~"))
                         for k, v in sorted(q.items()) if k != "Signature")
    expected = base64.b64encode(hmac.new(AWS_SECRET.encode(), ("GET\n%s\n/onca/xml\n%s" % (host, canonical)).encode(),
                                         hashlib.sha256).digest()).decode()
    if "Timestamp" not in q or q.get("Signature") != expected:
        return '<?xml version="1.0"?>\n<ItemSearchErrorResponse><Error><Code>SignatureDoesNotMatch</Code></Error></ItemSearchErrorResponse>\n'
    items = search("アマゾン", q.get("Keywords", ""), category=q.get("SearchIndex"))
    n = int(q.get("ItemPage", "1"))
    body = "".join(
        "<Item><ASIN>%s</ASIN><DetailPageURL>http://www.amazon.co.jp/dp/%s</DetailPageURL><TinyImage><URL>%s</URL></TinyImage>"
        "<ItemAttributes><Title>%s</Title></ItemAttributes><OfferSummary><LowestNewPrice><Amount>%d</Amount>"
        "<CurrencyCode>JPY</CurrencyCode></LowestNewPrice></OfferSummary></Item>\n" % (
            e(it["id"]), e(it["id"]), image_url(it), e(it["title"]), it["price"]) for it in page(items, n, 10))
    return ('<?xml version="1.0"?>\n<ItemSearchResponse><Items><TotalResults>%d</TotalResults><TotalPages>%d</TotalPages>\n%s'
            "</Items></ItemSearchResponse>\n") % (len(items), pages(items, 10), body)


# ---------- eBay ----------

def ebay_find(q):
    """findItemsAdvanced: keywords (a leading - excludes a word), categoryId and the itemFilter pairs."""
    words = q.get("keywords", "").lower().split()
    want = [w for w in words if not w.startswith("-")]
    ng = [w[1:] for w in words if w.startswith("-")]
    f = {}
    i = 0
    while "itemFilter(%d).name" % i in q:
        f[q["itemFilter(%d).name" % i]] = q["itemFilter(%d).value" % i]
        i += 1
    kind = f.get("ListingType", "All")
    items = []
    for it in live("eBay"):
        title = it["title"].lower()
        fixed = it.get("listing_type") == "FixedPrice"
        if not want or not all(w in title for w in want) or any(w in title for w in ng):
            continue
        if (kind == "FixedPrice" and not fixed) or (kind in ("Auction", "AuctionWithBIN") and fixed) or \
                (kind == "AuctionWithBIN" and not it.get("buy_now")):
            continue
        if "MinPrice" in f and it["price"] < float(f["MinPrice"]) or "MaxPrice" in f and it["price"] > float(f["MaxPrice"]):
            continue
        if "Condition" in f and it.get("condition") != f["Condition"]:
            continue
        if "FeedbackScoreMin" in f and it["feedback"] < int(f["FeedbackScoreMin"]) or \
                "FeedbackScoreMax" in f and it["feedback"] > int(f["FeedbackScoreMax"]):
            continue
        flags = {"CharityOnly": "charity", "FeaturedOnly": "featured", "FreeShippingOnly": "free_shipping", "WorldOfGoodOnly": "world_of_good"}
        if any(f.get(name) == "true" and not it.get(key) for name, key in flags.items()):
            continue
        if q.get("categoryId") and q["categoryId"] != it.get("category"):
            continue
        items.append(it)
    n = int(q.get("paginationInput.pageNumber", "1"))
    size = int(q.get("paginationInput.entriesPerPage", "100"))
    body = "".join(
        "<item><itemId>%s</itemId><title>%s</title><primaryCategory><categoryId>%s</categoryId></primaryCategory>"
        "<galleryURL>%s</galleryURL><viewItemURL>http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&amp;item=%s</viewItemURL>"
        "<sellerInfo><sellerUserName>%s</sellerUserName><feedbackScore>%d</feedbackScore></sellerInfo>"
        "<shippingInfo><shippingType>%s</shippingType></shippingInfo><sellingStatus><currentPrice currencyId=\"USD\">%.2f</currentPrice>"
        "%s<sellingState>Active</sellingState></sellingStatus><listingInfo>%s<listingType>%s</listingType><endTime>%s</endTime></listingInfo>"
        "<condition><conditionDisplayName>%s</conditionDisplayName></condition></item>\n" % (
            e(it["id"]), e(it["title"]), e(it.get("category", "")), image_url(it), e(it["id"]), e(it["seller"]), it["feedback"],
            "Free" if it.get("free_shipping") else "Flat", it["price"],
            "" if it.get("listing_type") == "FixedPrice" else "<bidCount>%d</bidCount>" % it.get("bids", 0),
            "<buyItNowAvailable>true</buyItNowAvailable><buyItNowPrice currencyId=\"USD\">%.2f</buyItNowPrice>" % it["buy_now"] if it.get("buy_now") else "",
            it.get("listing_type", "AuctionWithBIN" if it.get("buy_now") else "Auction"),
            it["end"].astimezone(timezone.utc).strftime("%Y-%m-%dT%H:%M:%S.000Z"), e(it.get("condition", "")))
        for it in page(items, n, size))
    return ('<?xml version="1.0" encoding="UTF-8"?>\n<findItemsAdvancedResponse xmlns="http://www.ebay.com/marketplace/search/v1/services">'
            "<ack>Success</ack><searchResult count=\"%d\">\n%s</searchResult><paginationOutput><pageNumber>%d</pageNumber>"
            "<totalPages>%d</totalPages><totalEntries>%d</totalEntries></paginationOutput></findItemsAdvancedResponse>\n") % (
        len(page(items, n, size)), body, n, pages(items, size), len(items))


# ---------- the rest ----------

def rate(path):
    base, target = path.strip("/").split("/")[1:3]
    value = DATA["rates"]["jpy_usd"] if (base, target) == ("jpy", "usd") else DATA["rates"]["usd_jpy"]
    return '{"result":{"value":%s,"target":"%s","base":"%s"},"status":"ok"}' % (value, target, base)


def translate(q):
    words = DATA["words"]
    text = " ".join(words.get(w, w) for w in q.get("q", "").replace("\u3000", " ").split(" ") if w)
    return '{"responseData": {"translatedText":%s,"detectedSourceLanguage":"ja"}, "responseDetails": null, "responseStatus": 200}' % (
        json.dumps(text, ensure_ascii=False))


def route(host, path, q):
    """Returns (content type, body bytes) or None."""
    xml = "text/xml; charset=UTF-8"
    if path.endswith(".png"):
        return "image/png", png(path)
    if host == "auctions.yahooapis.jp" and path.endswith("/search"):
        return xml, yahoo_search(q).encode()
    if host == "auctions.yahooapis.jp" and path.endswith("/auctionItem"):
        return xml, yahoo_auction_item(q).encode()
    if host == "auctions.yahooapis.jp" and path.endswith("/BidHistory"):
        return xml, yahoo_bid_history(q).encode()
    if host == "auctions.yahooapis.jp" and path.endswith("/sellingList"):
        return xml, yahoo_selling_list(q).encode()
    if host == "auctions.yahoo.co.jp" and path == "/jp/show/rating":
        return "text/html; charset=EUC-JP", yahoo_rating(q).encode("euc_jp")
    if host == "shopping.yahooapis.jp":
        return xml, yahoo_shop(q).encode()
    if host == "api.rakuten.co.jp":
        return xml, rakuten_api(q).encode()
    if host == "auction.item.rakuten.co.jp":
        page_html = rakuten_item_page(path)
        return page_html and ("text/html; charset=UTF-8", page_html.encode())
    if host == "rating.auction.rakuten.co.jp":
        return "text/html; charset=EUC-JP", rakuten_rating(q).encode("euc_jp")
    if host == "xml.bidders.co.jp" and path == "/bep/xml":
        return xml, bidders_xml(q).encode()
    if host == "xml.bidders.co.jp" and path == "/bep/xml2" and q.get("func") == "bid_history":
        return xml, bidders_bid_history(q).encode()
    if host == "xml.bidders.co.jp" and path == "/bep/xml2":
        return xml, bidders_category(q).encode()
    if host == "www.bidders.co.jp" and path.startswith("/eval/user/"):
        return "text/html; charset=UTF-8", bidders_eval(path).encode()
    if path == "/onca/xml":
        return xml, amazon(q, host).encode()
    if host == "svcs.ebay.com" and path == "/services/search/FindingService/v1":
        return xml, ebay_find(q).encode()
    if host == "xurrency.com":
        return "application/json", rate(path).encode()
    if host == "ajax.googleapis.com":
        return "application/json; charset=UTF-8", translate(q).encode()
    if host == "auction-helper.example" and path == "/version.txt":
        return "text/plain", DATA["version"].encode()
    return None


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_GET(self):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "").split(":")[0]).lower()
        # ビッダーズ sends its keyword in Shift-JIS, the others in UTF-8.
        encoding = "shift_jis" if host == "xml.bidders.co.jp" else "utf-8"
        q = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True, encoding=encoding).items()}
        try:
            answer = route(host, url.path, q)
        except Exception as ex:  # a request the data can't answer
            self.log_message("error %r for %s", ex, self.path)
            answer = None
        if answer is None:
            self.send(404, "text/plain", b"not found")
        else:
            self.send(200, *answer)

    def send(self, status, kind, body):
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, fmt, *args):
        if os.environ.get("STUB_LOG"):
            sys.stderr.write("stub: " + fmt % args + "\n")


class Server(ThreadingHTTPServer):
    daemon_threads = True

    def handle_error(self, request, client_address):
        # A client that hangs up early (Mono closing a keep-alive connection) is no error.
        if not isinstance(sys.exc_info()[1], ConnectionError):
            super().handle_error(request, client_address)


def main():
    port = int(sys.argv[1])
    data_file = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "data.json")
    with open(data_file, encoding="utf-8") as f:
        DATA.update(json.load(f))
    Server(("127.0.0.1", port), Handler).serve_forever()


if __name__ == "__main__":
    main()
