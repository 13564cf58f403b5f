namespace DynamicContentAddIn.Common.LoginManager
{
    /// <summary>
    /// Instance must be assigned before any token or login check; until then the token provider
    /// dereferences null.
    /// </summary>
    public static class LoginManagerService
    {
        public static ILoginManager Instance { get; set; }

        /// <summary>
        /// Publicly used scopes for this MID Add-in app.
        /// data:search - used by UGS, FDS, SPOT
        /// </summary>
        public static readonly string OAuth2TokenScopes = "code:all data:read data:write data:create data:search bucket:create bucket:read bucket:update bucket:delete account:read";
    }
}
