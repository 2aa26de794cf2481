/*
 * JSON conversion with Newtonsoft.Json, as extension methods on the text and the object.
 */
using Newtonsoft.Json;

namespace VelnoRo
{
    public static class JsonExtension
    {
        public static T FromJSON<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string ToJSON(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
