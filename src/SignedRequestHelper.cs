/*
 * Signs query strings with HMAC-SHA256 under the secret key given to the constructor. Sign parses
 * the caller's query into a name-ordered dictionary and adds the access key and the current UTC
 * time. It rebuilds the query with PercentEncode and signs the lines GET, host and path joined by
 * newlines. It then appends the Base64 signature, itself percent-encoded. The HMAC object is
 * created once and reused on every call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace オークション
{
    /// <summary>
    /// アマゾン Product Advertising API のリクエストに署名する (署名バージョン 2)。
    /// </summary>
    public class SignedRequestHelper
    {
        string akid;
        string endPoint;
        HMAC signer;

        public SignedRequestHelper(string awsAccessKeyId, string awsSecretKey, string destination)
        {
            akid = awsAccessKeyId;
            endPoint = destination.ToLower();
            signer = new HMACSHA256(Encoding.UTF8.GetBytes(awsSecretKey));
        }

        /// <summary>
        /// "名前=値&amp;..." の形のクエリ (値は URL エンコード済み) に AWSAccessKeyId と Timestamp を加え、
        /// 名前順に並べて署名した DESTINATION の完全な URL を返す。
        /// </summary>
        public string Sign(string query)
        {
            // The ordinal comparer sorts by character code, so "Zeta" comes before "alpha"; the
            // signed text follows this order.
            SortedDictionary<string, string> param = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (string pair in query.Split('&'))
            {
                if (pair == "")
                {
                    continue;
                }
                int i = pair.IndexOf('=');
                if (i < 0)
                {
                    // A name without '=' is kept with an empty value and comes out as "name=".
                    param[pair] = "";
                }
                else
                {
                    // Values are decoded here and re-encoded by PercentEncode, so an input "+" or
                    // "%20" both become "%20"; a repeated name keeps only its last value.
                    param[pair.Substring(0, i)] = HttpUtility.UrlDecode(pair.Substring(i + 1));
                }
            }
            // Set after parsing, so these replace any same-named pairs from the caller.
            param["AWSAccessKeyId"] = akid;
            param["Timestamp"] = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);

            StringBuilder canonical = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in param)
            {
                if (canonical.Length > 0)
                {
                    canonical.Append('&');
                }
                canonical.Append(PercentEncode(kv.Key)).Append('=').Append(PercentEncode(kv.Value));
            }

            string toSign = "GET\n" + endPoint + "\n/onca/xml\n" + canonical;
            string signature = Convert.ToBase64String(signer.ComputeHash(Encoding.UTF8.GetBytes(toSign)));
            return "http://" + endPoint + "/onca/xml?" + canonical + "&Signature=" + PercentEncode(signature);
        }

        /// <summary>
        /// RFC 3986 の非予約文字以外を UTF-8 の %XX にする。
        /// </summary>
        static string PercentEncode(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(s))
            {
                // Each UTF-8 byte is tested on its own; bytes of multi-byte characters are 0x80 or
                // above and take the %XX branch, e.g. "é" becomes "%C3%A9".
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '~')
                {
                    sb.Append(c);
                }
                else
                {
                    // X2 gives two upper-case hex digits, e.g. a space becomes "%20" and "/"
                    // becomes "%2F".
                    sb.Append('%').Append(((int)b).ToString("X2"));
                }
            }
            return sb.ToString();
        }
    }
}
