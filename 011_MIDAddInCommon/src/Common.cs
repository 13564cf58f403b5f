/*
 * Holds small shared types. Result<T> pairs a value with an optional error message, and Base64Dto
 * is a COM-visible name and Base64 pair. AssemblyResolver installs a one-time AssemblyResolve
 * handler that loads a named assembly again at a fixed version and public key token.
 */
using System;
using System.Runtime.InteropServices;

namespace MID.AddIn.Common
{
    public class Result<T>
    {
        public Result(T content)
        {
            Value = content;
        }

        /// <summary>
        /// The one-argument constructor leaves ErrorMessage null.
        /// </summary>
        public Result(T content, string errorMessage)
        {
            ErrorMessage = errorMessage;
            Value = content;
        }

        public T Value { set; get; }
        public string ErrorMessage { set; get; }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Base64Dto
    {
        public string Name { get; set; }
        public string Base64 { get; set; }
    }

    public static class AssemblyResolver
    {
        public static void RedirectAssembly(string shortName, Version targetVersion, string publicKeyToken)
        {
            ResolveEventHandler handler = null;

            handler = (sender, args) =>
            {
                var requestedAssembly = new System.Reflection.AssemblyName(args.Name);

                // Returning null for other names lets the runtime try other handlers or fail as
                // usual.
                if (requestedAssembly.Name != shortName)
                    return null;

                requestedAssembly.Version = targetVersion;
                // A throwaway AssemblyName is parsed from a display string so the hex token text
                // becomes bytes.
                requestedAssembly.SetPublicKeyToken(new System.Reflection.AssemblyName("x, PublicKeyToken=" + publicKeyToken).GetPublicKeyToken());
                requestedAssembly.CultureInfo = System.Globalization.CultureInfo.InvariantCulture;
                // The handler removes itself before Load. A failed load then does not re-enter it,
                // and only the first matching request is redirected.
                AppDomain.CurrentDomain.AssemblyResolve -= handler;
                return System.Reflection.Assembly.Load(requestedAssembly);
            };

            AppDomain.CurrentDomain.AssemblyResolve += handler;
        }
    }
}
