/*
 * Switches the active document into the subcategory-assignment environment. OnExecute acts as a
 * toggle on commandIsRunning, and StartCommand calls StopCommand in both branches, whether or not
 * the switch took place.
 */
namespace Autodesk.BIMContent.Inventor.Commands
{
    using Autodesk.BIMContent.Inventor.API.Utility;
    using Autodesk.BIMContent.Inventor.Common;
    using Autodesk.BIMContent.Inventor.Dialog;
    using Autodesk.BIMContent.Inventor.Properties;
    using Autodesk.BIMContent.Inventor.UI;
    using AddinNETFramework;
    using global::Inventor;
    using System;

    public class CeAssignItemsToSubCategoryCommand : CeCommand
    {
        public CeAssignItemsToSubCategoryCommand(global::Inventor.Application application)
            : base(application, CeModelerConstants.ContextualAddItemToSubCategoryCommand)
        {
            this.m_invApp = application;
        }

        protected override void OnExecute(NameValueMap context)
        {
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

            // Activate the AddItemToSubCategory environment
            var doc = this.m_invApp.ActiveDocument;
            // Only assembly and part documents supply an environment manager here, so any other
            // document type, or no active document, gives null.
            EnvironmentManager currentEnvironment = (doc as AssemblyDocument)?.EnvironmentManager
                                                  ?? (doc as PartDocument)?.EnvironmentManager;
            // The lookup key is the environment name from CeModelerConstants, so an environment
            // must be registered under that exact string.
            global::Inventor.Environment targetEnvironment = this.m_invApp.UserInterfaceManager.Environments[CeModelerConstants.EnvironmentSubCategory];

            if (currentEnvironment == null)
            {
                StopCommand();
            }
            else
            {
                // The second argument passes an empty string instead of an environment-specific
                // value.
                currentEnvironment.SetCurrentEnvironment(targetEnvironment, string.Empty);
                StopCommand();
            }
        }

        public override void StopCommand()
        {
            base.StopCommand();
        }
    }
}
