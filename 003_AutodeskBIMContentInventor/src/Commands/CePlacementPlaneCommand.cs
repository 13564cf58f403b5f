/*
 * Switches the active part or assembly document into the placement plane environment and records
 * analytics about it. Executing the command toggles it: a running command is stopped, and
 * otherwise StartCommand runs. StartCommand stops the command right after switching environments,
 * so the command does not stay running once the environment is active. The behavior type reported
 * to analytics is the current parameters manager's template name, converted by RevitBuiltInUtils.
 */
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Analytics;
using MID.AddIn.Common.Analytics;
using Inventor;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.UI;

namespace Autodesk.BIMContent.Inventor.Commands
{
    internal class CePlacementPlaneCommand : CeCommand
    {
        private CeBrowser browser;
        private readonly Application application;

        public CePlacementPlaneCommand(Application application)
            : base(application, CeModelerConstants.BIMPlacementPlaneCommand)
        {
            this.application = application;
        }

        protected override void OnExecute(NameValueMap context)
        {
            if (commandIsRunning)
            {
                StopCommand();
            }
            else
            {
                StartCommand();
            }
        }

        protected override void StartCommand()
        {
            base.StartCommand();

            var activeDoc = application.ActiveDocument;

            // Only assembly and part documents yield an environment manager; any other document
            // type, or no active document, leaves it null.
            var environmentManager = (activeDoc as AssemblyDocument)?.EnvironmentManager ?? (activeDoc as PartDocument)?.EnvironmentManager;
            var passthroughEnvironment = application.UserInterfaceManager.Environments[CeModelerConstants.EnviromentPlacementPlane];

            if (environmentManager == null)
            {
                StopCommand();
                return;
            }

            // Analytics are sent before the switch and cannot block it, because
            // FirePlacementPlaneAnalyticsEvent swallows its own exceptions.
            FirePlacementPlaneAnalyticsEvent();

            environmentManager.SetCurrentEnvironment(passthroughEnvironment, "");

            this.StopCommand();

            IRevitBehavior behaviorType = CeDocumentManager.Instance.Current.ParametersManager.BehaviorType;
            var templateRb = behaviorType?.TemplateName;
            // A missing behavior type or template name becomes an empty string before conversion.
            var templateRbOut = templateRb ?? string.Empty;
            var rbBuiltIn = templateRbOut;
            var revitBuiltInEnumName = Autodesk.BIMContent.Inventor.API.InventorInternal.RevitBuiltInUtils.GetRevitBehaviorType(rbBuiltIn);

            // Fire user facing event, when command launches
            AnalyticsManager.Instance()?.BuildEvent(AnalyticsEvents.PlacementPlaneCommandLaunch).WithProperty("behaviorType", revitBuiltInEnumName);
        }

        public override void StopCommand()
        {
            base.StopCommand();
        }
        /// <summary>
        /// Builds a select event and a close event, both tagged with a button-click entry method
        /// and the converted behavior type; any exception thrown along the way is ignored.
        /// </summary>
        private void FirePlacementPlaneAnalyticsEvent ()
        {
            try
            {
                var behaviorType = CeDocumentManager.Instance.Current.ParametersManager.BehaviorType?.TemplateName;
                var revitBuiltInEnumName = RevitBuiltInUtils.GetRevitBehaviorType(behaviorType);

                AnalyticsManager.Instance()?.BuildEvent(AnalyticsEvents.PlacementPlaneSelect)
                    .WithProperty("entryMethod", "Button Click")
                    .WithProperty("behaviorType", revitBuiltInEnumName);

                AnalyticsManager.Instance()?.BuildEvent(AnalyticsEvents.PlacementPlaneClose)
                    .WithProperty("entryMethod", "Button Click")
                    .WithProperty("behaviorType", revitBuiltInEnumName);
            }
            catch
            {
            }
        }
    }
}
