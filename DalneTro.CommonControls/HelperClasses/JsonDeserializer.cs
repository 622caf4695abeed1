using System;
using System.Collections.Generic;
using System.Text;

namespace DalneTro.CommonControls.HelperClasses
{
    /// <summary>
    /// Static Newtonsoft.Json helpers; the path readers let read and parse errors propagate.
    /// </summary>
    public class JsonDeserializer<T>
    {
        public static T DeserializeJsonFromUrl(string url)
        {
            using (var client = new System.Net.WebClient())
            {
                // Download failures propagate; only parse errors below fall back to default.
                var data = client.DownloadData(url);
                // Decoded as UTF-8 regardless of the charset the response declares.
                var json = System.Text.Encoding.UTF8.GetString(data);
                try
                {
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
                }
                catch(Exception)
                {
                }
            }

            return default(T);
        }

        public static List<T> DeserializeJsonFromPathList(string path)
        {
            string json = System.IO.File.ReadAllText(path);
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<T>>(json);
        }

        public static T DeserializeJsonFromPath(string path)
        {
            string json = System.IO.File.ReadAllText(path);
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
        }

        public static T DeserializeJson(string json)
        {
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
            }
            catch
            {
                // Malformed or null input yields default instead of throwing.
                return default;
            }
           
        }

        public static string Serialize(object json)
        {
            try
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(json);
            }
            catch
            {
                // Callers get null, not an exception, when serialization fails.
                return null;
            }

        }
    }
}
