// Stand-in for MSAL's token cache (Microsoft.Identity.Client): the accounts and tokens signed in,
// with the before/after access callbacks and the serializer that TokenCacheHelper uses.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Microsoft.Identity.Client
{
    public delegate void TokenCacheCallback(TokenCacheNotificationArgs args);

    public interface ITokenCache
    {
        void SetBeforeAccess(TokenCacheCallback beforeAccess);

        void SetAfterAccess(TokenCacheCallback afterAccess);
    }

    public interface ITokenCacheSerializer
    {
        byte[] SerializeMsalV3();

        void DeserializeMsalV3(byte[] msalV3State, bool shouldClearExistingCache = false);
    }

    public sealed class TokenCacheNotificationArgs
    {
        internal TokenCacheNotificationArgs(ITokenCacheSerializer tokenCache, bool hasStateChanged)
        {
            this.TokenCache = tokenCache;
            this.HasStateChanged = hasStateChanged;
        }

        public ITokenCacheSerializer TokenCache { get; }

        public bool HasStateChanged { get; }
    }

    internal sealed class TokenCache : ITokenCache, ITokenCacheSerializer
    {
        private readonly object sync = new object();
        private List<Entry> entries = new List<Entry>();
        private TokenCacheCallback beforeAccess;
        private TokenCacheCallback afterAccess;

        public void SetBeforeAccess(TokenCacheCallback beforeAccess)
        {
            this.beforeAccess = beforeAccess;
        }

        public void SetAfterAccess(TokenCacheCallback afterAccess)
        {
            this.afterAccess = afterAccess;
        }

        /// <summary>
        /// In this stub, the bytes are a JSON list of its own entries rather than MSAL's v3 cache
        /// layout, so a cache file written by the real library cannot be read here.
        /// </summary>
        public byte[] SerializeMsalV3()
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this.entries));
        }

        public void DeserializeMsalV3(byte[] msalV3State, bool shouldClearExistingCache = false)
        {
            if (shouldClearExistingCache)
            {
                this.entries.Clear();
            }

            if (msalV3State == null || msalV3State.Length == 0)
            {
                return;
            }

            var read = JsonConvert.DeserializeObject<List<Entry>>(Encoding.UTF8.GetString(msalV3State)) ?? new List<Entry>();
            this.entries = this.entries.Where(e => read.All(r => r.ObjectId != e.ObjectId)).Concat(read).ToList();
        }

        internal List<Entry> Read()
        {
            lock (this.sync)
            {
                this.beforeAccess?.Invoke(new TokenCacheNotificationArgs(this, false));
                var copy = this.entries.ToList();
                this.afterAccess?.Invoke(new TokenCacheNotificationArgs(this, false));
                return copy;
            }
        }

        internal void Write(Entry entry)
        {
            lock (this.sync)
            {
                this.beforeAccess?.Invoke(new TokenCacheNotificationArgs(this, false));
                this.entries.RemoveAll(e => e.ObjectId == entry.ObjectId);
                this.entries.Add(entry);
                this.afterAccess?.Invoke(new TokenCacheNotificationArgs(this, true));
            }
        }

        internal sealed class Entry
        {
            public string ObjectId { get; set; }

            public string Username { get; set; }

            public string IdToken { get; set; }

            public string AccessToken { get; set; }
        }
    }
}
