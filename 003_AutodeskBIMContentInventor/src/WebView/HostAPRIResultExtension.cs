/*
 * Copies Content and ErrorMessage from a typed host result into the non-generic, COM-visible
 * JavaScriptAPIResult, dropping the type parameter.
 */
using Autodesk.BIMContent.Inventor.Services;
namespace Autodesk.BIMContent.Inventor.WebView
{
    public static class HostAPRIResultExtension
    {
        public static JavaScriptAPIResult ToJavaScriptAPIResult<T>(this HostAPIResult<T> hostAPIResult)
        {            
            return new JavaScriptAPIResult()
            {
                Content = hostAPIResult.Content,
                ErrorMessage = hostAPIResult.ErrorMessage
            };
        }
    }
}
