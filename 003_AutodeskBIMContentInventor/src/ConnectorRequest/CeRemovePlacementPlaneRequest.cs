using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Inventor;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.Dialog;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.UI;
using System.Windows;

namespace Autodesk.BIMContent.Inventor.ConnectorRequest
{
    /// <summary>
    /// Command to execute the removal of Placement Plane
    /// </summary>
    internal class CeRemovePlacementPlaneRequest : CeRequest
    {
        #region Public Methods

        public override string GetCommandName()
        {
            return Resources.RemovePlacementPlane;
        }

        public override string GetInternalName()
        {
            return CeModelerConstants.PlacementPlaneRemoveRequestID;
        }

        #endregion

        /// <summary>
        /// It runs always after the ConnectorRequest regardless if the sender is ConnectorRequest or not
        /// </summary>
        /// <param name="document"></param>
        protected override bool OnCommit(Document document, bool secondCall = false)
        {
           // A null document is rejected here because ProcessPlacementPlaneAction would
           // dereference it.
           if (document is null)
           {
               return false;
           }
           MessageBoxResult result = ProcessPlacementPlaneAction(document);
           // None means no placement plane existed or no environment manager could be found, and
           // either case counts as a failed commit.
           return result != MessageBoxResult.None;
        }

        /// <summary>
        /// Returns Yes when the plane was removed, No when it was removed and the placement plane
        /// environment was opened for redefinition, and Cancel when the plane was kept.
        /// </summary>
        internal static MessageBoxResult ProcessPlacementPlaneAction(Document document)
        {
            MessageBoxResult result = MessageBoxResult.None;
            CeTransformationManager transformationManager = CeDocumentManager.Instance[document].TransformationManager;
            if (!transformationManager.Elements.Values.Any(x => x.ElementType == TransformationElementType.PlacementPlaneTransform))
            {
                return result;
            }
            // The behaviour type file is read from the current document's parameters, not from the
            // document argument.
            string behBuiltInTypesFilename = CeDocumentManager.Instance.Current.ParametersManager.BehaviorTypeFileName;
            // Yes here leads to the removal block below without warning the user.
            if (RevitBuiltInUtils.GetRevitBehavior(behBuiltInTypesFilename) is null)
            {
                // The behavior type is Placement Agnostic, no need to warn the user
                result = MessageBoxResult.Yes;
            }
            else if ( RevitBuiltInUtils.GetRevitBehavior(behBuiltInTypesFilename) is null ||
                  RevitBuiltInUtils.GetRevitBehaviorType(behBuiltInTypesFilename).Equals("Generic")||
                  CeAddInGlobals.CeCommandsManager.IsCommandRunning(CeModelerConstants.ContextualRemoveMIDParametersCommand))
            {
                // the behavior type is Generic, going to remove the placement plane but not
                // warn the user
                //meaning: there exist no Revit behavior for such B.T. in Revits file
                //Or 'Generic'
                result = MessageBoxResult.Yes;
            }
            else
            {
                // warn the user an force a choice for modifiy the BT or not
                string message = String.Format("{0}{1}{2}{3}{4}", "To retain the current Behaviour Type, you must either 'Keep Current",
                    System.Environment.NewLine, "Plane' or 'Redefine' to select a different Placement Plane.",
                    System.Environment.NewLine, "If you 'Remove' this Placement Plane the Behavior Type will reset to 'Generic'");
                string title = "Behaviour Type Requires Placement Plane";
                // In this dialog, "Remove" maps to Yes, "Redefine" to No, and "Keep Current Plane"
                // to Cancel, and the branches below depend on that mapping.
                result = CeMessageBox.ShowYesNoCancel(message, title, "Remove", "Redefine", "Keep Current Plane");
            }
            if (result == MessageBoxResult.Yes)
            {
                // found the plane-transformation elements and remove
                transformationManager.RemovePlacementPlane();
                var documentUIManager = CeDocumentManager.Instance.GetDocumentUIManager(document);
                documentUIManager.Browser.RemovePlacementPlaneNodes(PlacementPlaneRequest.Remove);
                // The document is serialized right after removal so the stored data no longer
                // contains the plane.
                CeDocumentManager.Instance[document].SerializeDocument(document);
                ((ButtonDefinitionObject)CeUIManager.Instance[CeModelerConstants.BIMPlacementPlaneCommand]).Enabled = true;
            }
            else if (result == MessageBoxResult.No)
            {
                // Removing the plane not keeping the behavior type and setting
                // it to 'Generic'
                transformationManager.RemovePlacementPlane();
                var documentUIManager = CeDocumentManager.Instance.GetDocumentUIManager(document);
                // Browser nodes are removed in Redefine mode because a new plane is about to be
                // picked.
                documentUIManager.Browser.RemovePlacementPlaneNodes(PlacementPlaneRequest.Redefine);
                // we should remove the previous m/c
                AssemblyDocument assemblyDocument = document as AssemblyDocument;
                EnvironmentManager environmentManager = assemblyDocument != null ? assemblyDocument.EnvironmentManager : null;
                PartDocument partDocument = document as PartDocument;
                environmentManager = environmentManager != null ? environmentManager : partDocument?.EnvironmentManager;
                var currentEnvironment = CeAddInGlobals.Application.UserInterfaceManager.Environments[CeModelerConstants.EnviromentPlacementPlane];
                // For a document that is neither an assembly nor a part, the plane is already gone
                // but None is returned.
                if(environmentManager is null)
                {
                    return MessageBoxResult.None;
                }
                environmentManager.SetCurrentEnvironment(currentEnvironment);
            }
            return result;
        }
    }
}
