using System;
using System.Globalization;
using System.Reflection;

namespace Autodesk.BIMContent.Utility
{
    /// <summary>
    /// Redirects a named assembly to a fixed version when the runtime fails to resolve it.
    /// </summary>
    public static class AssemblyResolver
    {
        /// <summary>
        ///     Sets up the AssemblyResolver to redirect that one Assembly to an explicit version, regardless of where it looks.
        /// </summary>
        /// <param name="shortName">The Assembly's shortname, for example Newtonsoft.Json</param>
        /// <param name="targetVersion">The version of the assembly to load</param>
        /// <param name="publicKeyToken">The public key token of the assembly to load</param>
        public static void RedirectAssembly(string shortName, Version targetVersion, string publicKeyToken)
        {
            // Declared before assignment so the lambda can refer to itself and unsubscribe.
            ResolveEventHandler handler = null;
            handler = (sender, args) =>
            {
                AssemblyName requestedName = new AssemblyName(args.Name);

                // Returning null lets other resolvers or the default failure handle unrelated
                // assemblies.
                if (requestedName.Name != shortName)
                    return null;

                requestedName.Version = targetVersion;
                // The token is parsed from a dummy display name because AssemblyName turns a hex
                // token string into the byte array SetPublicKeyToken expects.
                requestedName.SetPublicKeyToken(new AssemblyName("x, PublicKeyToken=" + publicKeyToken).GetPublicKeyToken());
                requestedName.CultureInfo = CultureInfo.InvariantCulture;

                // Unsubscribing before loading keeps a failing Load from re-entering this handler;
                // the redirect therefore applies only once.
                AppDomain.CurrentDomain.AssemblyResolve -= handler;

                return Assembly.Load(requestedName);
            };
            AppDomain.CurrentDomain.AssemblyResolve += handler;
        }
    }
}
