/*
 * Toggles the void body environment. A call made while commandIsRunning is true stops the command.
 * Otherwise StartCommand switches the active assembly or part document to the void body
 * environment, stops the command again, and then records three analytics events built from the
 * current document's category and void body count.
 */
using System;
using Autodesk.BIMContent.Inventor.Analytics;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.UI;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using MID.AddIn.Common.Analytics;
using Environment = Inventor.Environment;

namespace Autodesk.BIMContent.Inventor.Commands
{
    /// <summary>
    /// Command Class that activates VoidBodies Environment
    /// </summary>
    class CeVoidBodyCommand : CeCommand
    {
        private CeBrowser browser;

        public CeVoidBodyCommand(Application application) : base(application, CeModelerConstants.BIMVoidBodyCommand)
        {
            this.inventorApplication = application;
        }

        protected override void OnExecute(NameValueMap context)
        {
            // commandIsRunning is inherited, so a second invocation while it is set acts as an off
            // switch instead of a restart.
            if (commandIsRunning)
            {
                StopCommand();
                return;
            }
            StartCommand();
        }

        protected override void StartCommand()
        {          
            base.StartCommand();

            Document document = inventorApplication.ActiveDocument;

            // Only assembly and part documents yield an environment manager here; any other
            // document type leaves it null.
            EnvironmentManager curEnvironmentManager = ((document as AssemblyDocument)?.EnvironmentManager) ??
                                                                        ((document as PartDocument)?.EnvironmentManager);

            Environment voidBodyEnvironment = inventorApplication.UserInterfaceManager.Environments[CeModelerConstants.EnvironmentVoidBody];
            
            // With no environment manager there is nothing to switch, so the command ends right
            // after base.StartCommand.
            if (curEnvironmentManager == null)
            {
                base.StopCommand();
                return;
            }

            curEnvironmentManager.SetCurrentEnvironment(voidBodyEnvironment, string.Empty);
            // base.StopCommand is called right after the switch rather than when the environment
            // is later left.
            base.StopCommand();

            var doc = CeDocumentManager.Instance.Current;
            // A document with no Revit category is reported as "Generic Models".
            var category = doc.ParametersManager.RevitCategory?.Name ?? "Generic Models";
            var voidBodiesCount = doc.VoidGeometryManager.VoidBodies.Count;
            
            // If Instance() returns null, no events are built. All three events use the same
            // count, so hasVoidBody is true exactly when the count is above zero, e.g. a count of
            // 2 gives true.
            AnalyticsManager.Instance()
                ?.BuildEvent(AnalyticsEvents.VoidBodyCommandLaunch)
                .WithProperty("category", category)
                .WithProperty("hasVoidBody", voidBodiesCount > 0);

            AnalyticsManager.Instance()
                ?.BuildEvent(AnalyticsEvents.VoidBodySelect)
                .WithProperty("hasVoidBody", voidBodiesCount > 0)
                .WithProperty("fromVoidBodiesCount", voidBodiesCount);

            AnalyticsManager.Instance()
                ?.BuildEvent(AnalyticsEvents.VoidBodyClose)
                .WithProperty("hasVoidBody", voidBodiesCount > 0)
                .WithProperty("fromVoidBodiesCount", voidBodiesCount);
        }

        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        public override void StopCommand()
        {
            base.StopCommand();
        }
    }
}
