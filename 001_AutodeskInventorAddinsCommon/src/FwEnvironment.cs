using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;

namespace Autodesk.InventorAddins.Common
{
    public class FwEnvironment
    {

        private Inventor.Environment m_environment;

        public Inventor.Environment NativeEnvironment => m_environment;

        public FwEnvironment(FwAddinServer addinServer, string displayName, string internalName, Icon icon = null)
        {
            // An environment with this internal name is reused, so creating the same environment
            // again does not make a duplicate in the UI.
            m_environment = FwUserInterfaceUtils.GetEnvironment(internalName);
            if (m_environment == null)
            {
                m_environment = FwUserInterfaceUtils.AddEnvironment(addinServer.ClientIdString, internalName, displayName, icon);
            }

            Initialize();
            // Dictionary.Add throws if this internal name is already registered with the manager.
            addinServer.EnvironmentManager.Environments.Add(internalName, this);
        }

        #region Initialization/Uninitialization

        private void Initialize()
        {
            OnInitialize();
        }

        protected virtual void OnInitialize()
        {
        }
        #endregion

        #region Event Handling

        #region Environment Events...

        public virtual void OnEnter()
        {
            // This callback is to notify the client that they are about to
            // enter the Consumer environment.
            // This callback is where the client should put code to display
            // UI items like ribbons, panels, etc.
            // This callback is the most common usage for the Enter method.
        }

        public virtual void OnExit()
        {
            // This callback is to notify the client that they are about to
            // exit the Consumer environment.
            // This callback is where a client should put code to hide UI
            // items like ribbons, panels, etc.
        }

        public virtual void OnSuspend()
        {
            // This callback is only needed for parallel environments.
            // This callback is to notify the client that they are about to
            // suspend the Consumer environment.
            // This callback is where a client should put code to deactivate
            // UI items and stop listening for events.
        }

        public virtual void OnResume()
        {
            // This callback is only needed for parallel environments.
            // This callback is to notify the client that they are about to
            // resume the Consumer environment.
            // This callback is where a client should put code to reactivate
            // UI items and start listening for events.
        }
        #endregion
        #endregion
    }


    public class FwEnvironmentManager
    {
        public string DefaultEnvironmentId { get; set; }

        public void OverrideEnvironment( FwEnvironment fwEnvironment)
        {
            var environmentManager = GetNativeEnvironmentManager(fwEnvironment.NativeEnvironment.Application.ActiveDocument);
            // Assigned only when different, so repeated calls do not reset the override.
            if (environmentManager != null && environmentManager.OverrideEnvironment != fwEnvironment.NativeEnvironment)
            {
                environmentManager.OverrideEnvironment = fwEnvironment.NativeEnvironment;
            }
        }

        public void ParallelEnvironment(FwEnvironment fwEnvironment)
        {
            var environment = fwEnvironment.NativeEnvironment;
            if (environment == null) return;

            var parallelEnvironments = FwGlobalUtils.UserInterfaceManager.ParallelEnvironments;

            // Matching is by internal name, ignoring case, because two wrapper objects for the
            // same environment may not compare equal as references.
            if (parallelEnvironments.Cast<Inventor.Environment>().Contains(environment, new EnvironmentNameComparer()))
                return;

            parallelEnvironments.Add(environment);
        }


        public void ActivateDefaultEnvironment()
        {
            if (DefaultEnvironmentId == null) return;
            var environment = GetEnvironment(DefaultEnvironmentId);
            if (environment != null)
            {
                SetCurrentEnvironment(environment);
            }
        }

        public void SetCurrentEnvironment(FwEnvironment currEnvironment)
        {
            if (currEnvironment != null)
            {
                var environmentManager = GetNativeEnvironmentManager(FwDocumentUtils.ActiveDocument);
                if (environmentManager == null) return;

                try
                {
                    // A COMException here, for example when the environment cannot be entered in
                    // the current document, is ignored and leaves the environment unchanged.
                    environmentManager.SetCurrentEnvironment(currEnvironment?.NativeEnvironment, "");
                }
                catch (COMException) { }
            }
        }

        public Inventor.Environment GetCurrentEnvironment()
        {
            var environmentManager = GetNativeEnvironmentManager(FwDocumentUtils.ActiveDocument);
            if (environmentManager == null) return null;
            environmentManager.GetCurrentEnvironment(out var currentEnvironment, out var currentEnvironmentOptions);
            return currentEnvironment;
        }

        public void DeleteEnvironment(string internalName)
        {
            foreach (Inventor.Environment ienv in FwGlobalUtils.UserInterfaceManager.Environments)
            {
                if (ienv.InternalName.Equals(internalName, StringComparison.OrdinalIgnoreCase))
                {
                    ienv.Delete();
                    break;
                }
            }
        }

        public void DeleteAllEnvionments()
        {
            try
            {
                // DeleteEnvironment does not change Environments, so iterating it directly is
                // allowed; the finally clears the map even if a native delete throws.
                foreach (var env in Environments)
                {
                    DeleteEnvironment(env.Key);
                }
            }
            finally
            {
                Environments.Clear();
            }
        }

        private Dictionary<string, FwEnvironment> m_Environments = new Dictionary<string, FwEnvironment>();
        public Dictionary<string, FwEnvironment> Environments => m_Environments;


        public FwEnvironment GetEnvironment(string environmentInterName)
        {
            return m_Environments.ContainsKey(environmentInterName) ? m_Environments[environmentInterName] : null;
        }

        public void OnResetEnvironments(Inventor.ObjectsEnumerator Environments, Inventor.NameValueMap Context)
        {
        }

        public void OnEnvironmentChange(Inventor.Environment environment, Inventor.EnvironmentStateEnum environmentState)
        {
            // Make sure the environment is one we know about.
            if (!m_Environments.ContainsKey(environment.InternalName)) return;

            var env = m_Environments[environment.InternalName];
            // Only a null entry or a name mismatch makes the manager switch environment; on a
            // match the state handlers below run directly.
            if (env == null || env.NativeEnvironment.InternalName != environment.InternalName)
                SetCurrentEnvironment(Environments[environment.InternalName]);

            switch (environmentState)
            {
                case Inventor.EnvironmentStateEnum.kActivateEnvironment:
                    env.OnEnter();
                    break;
                case Inventor.EnvironmentStateEnum.kTerminateEnvironment:
                    env.OnExit();
                    break;
                case Inventor.EnvironmentStateEnum.kSuspendEnvironment:
                    env.OnSuspend();
                    break;
                case Inventor.EnvironmentStateEnum.kResumeEnvironment:
                    env.OnResume();
                    break;
                default:
                    break;
            }
        }

        private static Inventor.EnvironmentManager GetNativeEnvironmentManager(Inventor.Document document)
            => (document as Inventor.AssemblyDocument)?.EnvironmentManager ??
                (document as Inventor.PartDocument)?.EnvironmentManager ??
                (document as Inventor.DrawingDocument)?.EnvironmentManager ??
                (document as Inventor.PresentationDocument)?.EnvironmentManager;

        private class EnvironmentNameComparer : IEqualityComparer<Inventor.Environment>
        {
            public bool Equals(Inventor.Environment x, Inventor.Environment y)
            {
                if (x == y) return true;

                if (x == null || y == null) return false;

                return x.InternalName.Equals(y.InternalName, StringComparison.OrdinalIgnoreCase);
            }

            public int GetHashCode(Inventor.Environment obj)
            {
                // Hashing must agree with the case-insensitive Equals, yet this uses a
                // case-sensitive hash.
                return obj.InternalName.GetHashCode();
            }
        }
    }
}
