/*
 * Loads data.json once, when the class is first used, with JavaScriptSerializer, and gives the
 * tests typed views of it. That serializer returns JSON arrays as ArrayList and objects as
 * Dictionary<string, object>, which is why Listings and Seller cast that way. Live builds the
 * expected search results from the listings, and Seller looks up one seller's record.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;

namespace オークション.Tests
{
    /// <summary>What the stand-in's data file says, for the tests' expectations.</summary>
    static class Stub
    {
        /// <summary>
        /// The path is relative to the test assembly's folder, four levels up and then into stubs.
        /// </summary>
        public static readonly Dictionary<string, object> Data = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(
            File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Stub).Assembly.Location), "../../../../stubs/data.json")));

        public static IEnumerable<Dictionary<string, object>> Listings
        {
            get { return ((ArrayList)Data["listings"]).Cast<Dictionary<string, object>>(); }
        }

        static int Int(Dictionary<string, object> d, string key, int otherwise)
        {
            // A missing key gives otherwise. A present value is cast to int, so a fractional JSON
            // number, which deserializes as decimal, would throw.
            return d.ContainsKey(key) ? (int)d[key] : otherwise;
        }

        /// <summary>Titles of the live listings of these sites whose title holds keyword, as "site:title".</summary>
        public static string[] Live(string keyword, int maxPrice, params string[] sites)
        {
            // A listing without ends_in_minutes counts as live, and one without starts_in_seconds
            // counts as started. For example, ends_in_minutes 0 or starts_in_seconds 30 drops it.
            // The title match is case-sensitive, and the price limit includes its bound.
            return Listings.Where(l => sites.Contains((string)l["site"]) && ((string)l["title"]).Contains(keyword)
                                       && Int(l, "ends_in_minutes", 1) > 0 && Int(l, "starts_in_seconds", 0) == 0
                                       && (int)l["price"] <= maxPrice)
                           .Select(l => l["site"] + ":" + l["title"]).OrderBy(s => s).ToArray();
        }

        public static Dictionary<string, object> Seller(string key)
        {
            // The key has the form "site:seller", as in "ヤフー:camera_kobo".
            return (Dictionary<string, object>)((Dictionary<string, object>)Data["sellers"])[key];
        }
    }
}
