// Stand-in for the TokenCacheHelper in active_directory_b2c_wpf: keeps MSAL's
// token cache in a file beside this assembly, so a restart stays signed in.
using System.IO;
using System.Reflection;
using Microsoft.Identity.Client;

namespace active_directory_b2c_wpf
{
    public static class TokenCacheHelper
    {
        /// <summary>
        /// Path of the token cache file.
        /// </summary>
        public static readonly string CacheFilePath = Assembly.GetExecutingAssembly().Location + ".msalcache.bin";

        private static readonly object FileLock = new object();

        public static void Bind(ITokenCache tokenCache)
        {
            tokenCache.SetBeforeAccess(BeforeAccessNotification);
            tokenCache.SetAfterAccess(AfterAccessNotification);
        }

        private static void BeforeAccessNotification(TokenCacheNotificationArgs args)
        {
            lock (FileLock)
            {
                args.TokenCache.DeserializeMsalV3(File.Exists(CacheFilePath) ? File.ReadAllBytes(CacheFilePath) : null);
            }
        }

        private static void AfterAccessNotification(TokenCacheNotificationArgs args)
        {
            // Only a changed cache is written back.
            if (args.HasStateChanged)
            {
                lock (FileLock)
                {
                    File.WriteAllBytes(CacheFilePath, args.TokenCache.SerializeMsalV3());
                }
            }
        }
    }
}
