/*
 * Holds the server environment, user id and OAuth2 access token of one login. Other code can read
 * these values, but only this assembly can set them.
 */
using static AddinNETFramework.A360LoginManager;

namespace Autodesk.BIMContent.Inventor.Services
{
    public class LoginInfo
    {
        public LoginInfo()
        {
            
        }

        public LoginInfo(ServerEnvironment environment, string userId, string oauth2AccessToken)
        {
            Environment = environment;
            UserId = userId;
            OAuth2AccessToken = oauth2AccessToken;
        }

        public ServerEnvironment Environment { get; internal set; }
        
        public string UserId { get; internal set; }
        
        public string OAuth2AccessToken { get; internal set; }
    }
}
