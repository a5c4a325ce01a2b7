/*
 * Wraps Json.NET's JsonConvert with default settings, reading JSON text into typed objects and
 * writing objects back.
 */
using Newtonsoft.Json;

namespace ZalteVex.Utility
{
    public static class JsonHelper
    {
        public static T JSONToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string ObjectToJSON(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
