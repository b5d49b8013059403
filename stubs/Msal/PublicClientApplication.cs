// Stand-in for MSAL (Microsoft.Identity.Client) against B2C: a plain sign-in service with
// only the members the task pane calls. Interactive sign-in shows a small window asking for a name
// (WebBrowserHelper's stand-in browser) instead of the B2C page; tokens are unsigned JWTs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Utilities.Web.WebBrowserHelper;

namespace Microsoft.Identity.Client
{
    public delegate void LogCallback(LogLevel level, string message, bool containsPii);

    public enum LogLevel
    {
        Always = -1,
        Error = 0,
        Warning = 1,
        Info = 2,
        Verbose = 3
    }

    public enum Prompt
    {
        SelectAccount
    }

    public sealed class PublicClientApplicationBuilder
    {
        private readonly string clientId;
        private string authority;
        private LogCallback logCallback;
        private LogLevel logLevel = LogLevel.Info;

        private PublicClientApplicationBuilder(string clientId)
        {
            this.clientId = clientId;
        }

        public static PublicClientApplicationBuilder Create(string clientId)
        {
            return new PublicClientApplicationBuilder(clientId);
        }

        public PublicClientApplicationBuilder WithB2CAuthority(string authorityUri)
        {
            this.authority = authorityUri;
            return this;
        }

        /// <summary>
        /// In this stub, enablePiiLogging and enableDefaultPlatformLogging are ignored and every
        /// message is passed to the callback with containsPii false, unlike MSAL, which uses these
        /// flags to decide what is logged and where.
        /// </summary>
        public PublicClientApplicationBuilder WithLogging(LogCallback loggingCallback, LogLevel? logLevel = null, bool? enablePiiLogging = null, bool? enableDefaultPlatformLogging = null)
        {
            this.logCallback = loggingCallback;
            this.logLevel = logLevel ?? LogLevel.Info;
            return this;
        }

        public IPublicClientApplication Build()
        {
            return new PublicClientApplication(this.clientId, this.authority, this.logCallback, this.logLevel);
        }
    }

    public interface IPublicClientApplication
    {
        ITokenCache UserTokenCache { get; }

        Task<IEnumerable<IAccount>> GetAccountsAsync();

        AcquireTokenSilentParameterBuilder AcquireTokenSilent(IEnumerable<string> scopes, IAccount account);

        AcquireTokenInteractiveParameterBuilder AcquireTokenInteractive(IEnumerable<string> scopes);
    }

    public sealed class PublicClientApplication : IPublicClientApplication
    {
        private readonly string clientId;
        private readonly string authority;
        private readonly LogCallback logCallback;
        private readonly LogLevel logLevel;
        private readonly TokenCache tokenCache = new TokenCache();

        internal PublicClientApplication(string clientId, string authority, LogCallback logCallback, LogLevel logLevel)
        {
            this.clientId = clientId;
            this.authority = authority;
            this.logCallback = logCallback;
            this.logLevel = logLevel;
        }

        public ITokenCache UserTokenCache => this.tokenCache;

        public async Task<IEnumerable<IAccount>> GetAccountsAsync()
        {
            var entries = this.tokenCache.Read();
            this.Log(LogLevel.Verbose, $"GetAccounts: {entries.Count} account(s) in the token cache");
            return entries.Select(e => (IAccount)new Account(e.ObjectId, e.Username)).ToList();
        }

        /// <summary>
        /// In this stub, the scopes are ignored: the cached token for the account is returned
        /// whatever scopes are asked for, whereas MSAL looks up a token that covers the requested
        /// scopes.
        /// </summary>
        public AcquireTokenSilentParameterBuilder AcquireTokenSilent(IEnumerable<string> scopes, IAccount account)
        {
            return new AcquireTokenSilentParameterBuilder(this, account);
        }

        public AcquireTokenInteractiveParameterBuilder AcquireTokenInteractive(IEnumerable<string> scopes)
        {
            return new AcquireTokenInteractiveParameterBuilder(this, scopes);
        }

        internal AuthenticationResult Silent(IAccount account)
        {
            if (account == null)
            {
                this.Log(LogLevel.Info, "AcquireTokenSilent: no account was passed");
                throw new MsalUiRequiredException("user_null", "No account or login hint was passed to the AcquireTokenSilent call.");
            }

            var entry = this.tokenCache.Read().FirstOrDefault(e => e.ObjectId == account.HomeAccountId.ObjectId);
            if (entry == null)
            {
                this.Log(LogLevel.Info, "AcquireTokenSilent: no tokens found in the cache for the account");
                throw new MsalUiRequiredException("no_tokens_found", "No Refresh Token found in the cache.");
            }

            // In this stub, the cached token is returned even after its exp claim has passed,
            // unlike MSAL, which renews an expired access token with the refresh token or asks for
            // interaction.
            this.Log(LogLevel.Info, "AcquireTokenSilent: returning the cached token");
            return new AuthenticationResult(entry.AccessToken, entry.IdToken, new Account(entry.ObjectId, entry.Username));
        }

        internal AuthenticationResult Interactive(IEnumerable<string> scopes, object parent, IAccount account, Prompt? prompt, string authorityOverride)
        {
            string policy = PolicyOf(authorityOverride ?? this.authority);
            string name = prompt == Prompt.SelectAccount ? null : WebBrowserHelper.ReadSession();
            if (!string.IsNullOrWhiteSpace(name))
            {
                this.Log(LogLevel.Info, "AcquireTokenInteractive: signed in through the browser session");
            }
            else
            {
                this.Log(LogLevel.Info, "AcquireTokenInteractive: showing the sign-in window");
                name = WebBrowserHelper.AskForName(parent as IWin32Window, policy, account?.Username);
                if (name == WebBrowserHelper.ForgotPassword)
                {
                    // B2C ends the sign-in with this error code; the app then starts the reset-password policy.
                    this.Log(LogLevel.Warning, "AcquireTokenInteractive: the user chose to reset the password");
                    throw new MsalException("access_denied", "AADB2C90118: The user has forgotten their password.");
                }

                if (string.IsNullOrWhiteSpace(name))
                {
                    this.Log(LogLevel.Warning, "AcquireTokenInteractive: the user canceled the sign-in");
                    throw new MsalException("authentication_canceled", "User canceled authentication.");
                }

                name = name.Trim();
                WebBrowserHelper.WriteSession(name);
            }

            var entry = this.NewEntry(name, policy, scopes);
            this.tokenCache.Write(entry);
            this.Log(LogLevel.Info, "AcquireTokenInteractive: tokens stored in the token cache");
            return new AuthenticationResult(entry.AccessToken, entry.IdToken, new Account(entry.ObjectId, entry.Username));
        }

        private TokenCache.Entry NewEntry(string name, string policy, IEnumerable<string> scopes)
        {
            // The same name and policy always give the same object id, "<guid>-<policy>" as B2C's.
            Guid userId;
            using (var md5 = MD5.Create())
            {
                userId = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name.ToLowerInvariant())));
            }

            string objectId = $"{userId}-{policy.ToLowerInvariant()}";
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var idClaims = new Dictionary<string, object>
            {
                ["iss"] = this.authority,
                ["sub"] = userId.ToString(),
                ["aud"] = this.clientId,
                ["iat"] = now,
                ["exp"] = now + 3600,
                ["given_name"] = name,
                ["name"] = name,
                ["tfp"] = policy
            };
            var accessClaims = new Dictionary<string, object>(idClaims)
            {
                ["scp"] = string.Join(" ", scopes ?? Enumerable.Empty<string>()),
                ["jti"] = Guid.NewGuid().ToString()
            };
            return new TokenCache.Entry
            {
                ObjectId = objectId,
                Username = name,
                IdToken = Jwt(idClaims),
                AccessToken = Jwt(accessClaims)
            };
        }

        private static string Jwt(Dictionary<string, object> claims)
        {
            // Unsigned: "header.payload." with an empty signature.
            return Base64Url("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + Base64Url(JsonConvert.SerializeObject(claims)) + ".";
        }

        private static string Base64Url(string json)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(json)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        private static string PolicyOf(string authority)
        {
            // The policy is the last path segment of the B2C authority.
            string path = authority ?? string.Empty;
            if (Uri.TryCreate(path, UriKind.Absolute, out Uri uri))
            {
                path = uri.AbsolutePath;
            }

            return path.TrimEnd('/').Split('/').Last();
        }

        private void Log(LogLevel level, string message)
        {
            if (this.logCallback != null && level <= this.logLevel)
            {
                this.logCallback(level, $"MSAL stand-in [{DateTime.UtcNow:yyyy-MM-dd HH:mm:ss}] {message}", false);
            }
        }
    }

    public sealed class AcquireTokenSilentParameterBuilder
    {
        private readonly PublicClientApplication application;
        private readonly IAccount account;

        internal AcquireTokenSilentParameterBuilder(PublicClientApplication application, IAccount account)
        {
            this.application = application;
            this.account = account;
        }

        public async Task<AuthenticationResult> ExecuteAsync()
        {
            return this.application.Silent(this.account);
        }
    }

    public sealed class AcquireTokenInteractiveParameterBuilder
    {
        private readonly PublicClientApplication application;
        private readonly IEnumerable<string> scopes;
        private object parent;
        private IAccount account;
        private Prompt? prompt;
        private string authority;

        internal AcquireTokenInteractiveParameterBuilder(PublicClientApplication application, IEnumerable<string> scopes)
        {
            this.application = application;
            this.scopes = scopes;
        }

        public AcquireTokenInteractiveParameterBuilder WithParentActivityOrWindow(object parent)
        {
            this.parent = parent;
            return this;
        }

        public AcquireTokenInteractiveParameterBuilder WithAccount(IAccount account)
        {
            this.account = account;
            return this;
        }

        public AcquireTokenInteractiveParameterBuilder WithPrompt(Prompt prompt)
        {
            this.prompt = prompt;
            return this;
        }

        public AcquireTokenInteractiveParameterBuilder WithB2CAuthority(string authorityUri)
        {
            this.authority = authorityUri;
            return this;
        }

        /// <summary>
        /// Runs on the calling thread (the sign-in window is modal there) and returns a finished task.
        /// </summary>
        public async Task<AuthenticationResult> ExecuteAsync()
        {
            return this.application.Interactive(this.scopes, this.parent, this.account, this.prompt, this.authority);
        }
    }

    public sealed class AuthenticationResult
    {
        internal AuthenticationResult(string accessToken, string idToken, IAccount account)
        {
            this.AccessToken = accessToken;
            this.IdToken = idToken;
            this.Account = account;
        }

        public string AccessToken { get; }

        public string IdToken { get; }

        public IAccount Account { get; }
    }

    public interface IAccount
    {
        string Username { get; }

        AccountId HomeAccountId { get; }
    }

    public sealed class AccountId
    {
        internal AccountId(string objectId)
        {
            this.ObjectId = objectId;
        }

        public string ObjectId { get; }
    }

    internal sealed class Account : IAccount
    {
        internal Account(string objectId, string username)
        {
            this.HomeAccountId = new AccountId(objectId);
            this.Username = username;
        }

        public string Username { get; }

        public AccountId HomeAccountId { get; }
    }

    public class MsalException : Exception
    {
        public MsalException(string errorCode, string errorMessage)
            : base(errorMessage)
        {
            this.ErrorCode = errorCode;
        }

        public string ErrorCode { get; }
    }

    public class MsalUiRequiredException : MsalException
    {
        public MsalUiRequiredException(string errorCode, string errorMessage)
            : base(errorCode, errorMessage)
        {
        }
    }
}
