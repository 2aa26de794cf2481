/*
 * One request of HttpClientRequestApi: the cache name of its token, the token sent as the
 * Authorization header (empty for none) and the full URL. Clear drops the cached token.
 */
namespace VelnoRo
{
    public class RequestInfo
    {
        public RequestInfo(string name, string token, string url)
        {
            Name = name;
            Token = token;
            Url = url;
        }

        public string Name { get; private set; }

        public string Token { get; private set; }

        public string Url { get; private set; }

        public void Clear()
        {
            MemoryCacheHelper.Clear(Name);
        }
    }
}
