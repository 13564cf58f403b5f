/*
 * Watches the host's environment changes for the void body environment. Entering or resuming it
 * opens the void body pane in the active document's browser. Suspending it turns the occurrences
 * then selected into void body nodes and reports the document's void body count to analytics. The
 * constructor adds the environment only when no environment with its internal name exists yet, and
 * keeps the event source so that Dispose can unhook the handler. The browser field carries the
 * pane's owner from activation to suspension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.BIMContent.Inventor.Analytics;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.UI;
using Inventor;
using MID.AddIn.Common.Analytics;
using Environment = Inventor.Environment;

namespace Autodesk.BIMContent.Inventor
{
    /// <summary>
    /// The void body environment: while it is active the void body pane lists the solid
    /// occurrences; the occurrences selected when it is left become the void bodies of the BIM
    /// definition.
    /// </summary>
    public class CeVoidBodyEnvironment : IDisposable
    {
        /// <summary>
        /// Read in the handler to find the document that is active when the environment changes.
        /// </summary>
        private readonly Application application;
        private UserInterfaceEvents userInterfaceEvents;
        /// <summary>
        /// Set on activate or resume and cleared after suspension; while it is null, a suspension
        /// adds no nodes.
        /// </summary>
        private CeBrowser browser;

        public CeVoidBodyEnvironment(Application application)
        {
            this.application = application;
            // True when the host already has an environment with this internal name, so Register
            // does not add a second one.
            var created = application.UserInterfaceManager.Environments.OfType<Environment>().Any(env => env.InternalName == CeModelerConstants.EnvironmentVoidBody);
            userInterfaceEvents = Register(application, created, Resources.IDS_RIBBON_VoidBody, CeModelerConstants.EnvironmentVoidBody, UserInterfaceEvents_OnEnvironmentChange);
        }

        /// <summary>
        /// Adds the add-in's environment to the host unless it is there already, and hooks its
        /// change handler to the returned events.
        /// </summary>
        internal static UserInterfaceEvents Register(Application application, bool created, string displayName, string internalName, UserInterfaceEventsSink_OnEnvironmentChangeEventHandler onChange)
        {
            if (!created)
            {
                application.UserInterfaceManager.Environments.Add(displayName, internalName, CeAddInGlobals.ClientID);
            }
            var events = application.UserInterfaceManager.UserInterfaceEvents;
            events.OnEnvironmentChange += onChange;
            return events;
        }

        public void Dispose()
        {
            // A second Dispose finds the events cleared and returns.
            if (userInterfaceEvents == null)
                return;
            userInterfaceEvents.OnEnvironmentChange -= UserInterfaceEvents_OnEnvironmentChange;
            userInterfaceEvents = null;
        }

        private void UserInterfaceEvents_OnEnvironmentChange(Environment Environment, EnvironmentStateEnum EnvironmentState, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            // Every environment change in the host reaches this handler; changes to other
            // environments are marked not handled and left alone.
            if (Environment?.InternalName != CeModelerConstants.EnvironmentVoidBody)
            {
                HandlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }
            HandlingCode = HandlingCodeEnum.kEventHandled;
            // Notifications that come before the change are marked handled but do nothing; the
            // work runs once the state has changed.
            if (BeforeOrAfter == EventTimingEnum.kBefore)
                return;

            var document = (Document)application.ActiveDocument;
            // Activation and resumption both open the pane, so returning to a suspended
            // environment shows it again.
            if (EnvironmentState == EnvironmentStateEnum.kActivateEnvironmentState ||
                EnvironmentState == EnvironmentStateEnum.kResumeEnvironmentState)
            {
                browser = CeDocumentManager.Instance.GetDocumentUIManager(document).Browser;
                browser.RunSpecialBrowser(document, SpecialBrowserType.VoidBody);
            }
            else if (EnvironmentState == EnvironmentStateEnum.kSuspendEnvironmentState && browser != null)
            {
                // The occurrences picked in the pane or the view are read before the pane closes.
                List<ComponentOccurrence> voidBodies = document.SelectSet.OfType<ComponentOccurrence>().ToList();
                browser.CanCloseSpecialBrowser(SpecialBrowserType.VoidBody);
                browser.AddVoidBodyNodes(voidBodies);
                // Cleared so that a later suspension without a new activation does not add the
                // same selection again.
                browser = null;
                // When there is no analytics instance, no event is built. The count is read from
                // the document's void geometry manager after the nodes were added.
                AnalyticsManager.Instance()?
                    .BuildEvent(AnalyticsEvents.VoidBodySelect)
                    .WithProperty("toVoidBodiesCount", CeDocumentManager.Instance[document].VoidGeometryManager.VoidBodies.Count);
            }
        }
    }
}
