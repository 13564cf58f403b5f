/*
 * Provides an untyped, COM-visible Result for a script host. ToResult turns a typed Result<T> into
 * it by boxing Value into Content and copying ErrorMessage.
 */
using System.Runtime.InteropServices;

namespace MID.AddIn.Common.WebView2
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Result
    {
        public Result(object content)
        {
            Content = content;
        }

        public Result(object content, string errorMessage)
        {
            ErrorMessage = errorMessage;
            Content = content;
        }

        public object Content { set; get; }
        public string ErrorMessage { set; get; }
    }

    public static class ResultExtension
    {
        /// <summary>
        /// Value types are boxed into Content. A null result throws NullReferenceException.
        /// </summary>
        public static Result ToResult<T>(this Result<T> result)
        {
            return new Result(result.Value, result.ErrorMessage);
        }
    }
}
