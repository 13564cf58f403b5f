/*
 * Runs a BCD export of the active Inventor document, disabling the command's button for the whole
 * run. StartCommand first calls ValidateExport, which checks four conditions in turn and stops at
 * the first failure with a message. If all pass, it builds a BIM document from the current
 * document's parameter, connector, transformation and void-geometry managers, asks for a target
 * path, and passes both to ExchangeDataExporter. Exceptions become a message box, and StopCommand
 * always runs last to re-enable the button.
 */
using System;
using System.Windows.Forms;
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.Export;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.Common;
using Inventor;
using Application = Inventor.Application;
using Environment = System.Environment;

namespace Autodesk.BIMContent.Inventor.Commands;

internal class CeExportBCDCommand : CeCommand
{
    public CeExportBCDCommand(Application application) : base(application,
        CeModelerConstants
            .BIMExportBCDCommand)
    {
    }

    protected override void StartCommand()
    {
        base.StartCommand();

        // Prevents the command from being started again while this run is still in progress;
        // StopCommand turns it back on.
        ButtonDefinition.Enabled = false;

        var captionText = "BCD Export";
        string resultText;

        try
        {
            if (ValidateExport())
            {
                // Built before the save dialog opens, so a failure here is reported through the
                // catch block without prompting for a path.
                var bimDocument = CePackageDataConverter.GetBimDocument(
                    CeDocumentManager.Instance.Current.ParametersManager,
                    CeDocumentManager.Instance.Current.ConnectorManager,
                    CeDocumentManager.Instance.Current.TransformationManager,
                    CeDocumentManager.Instance.Current.VoidGeometryManager);

                var saveFileDialog = new SaveFileDialog
                {
                    RestoreDirectory = true,
                    Filter = "BCD file (*.bcd)|*.bcd"
                };

                // Cancelling the dialog skips the export silently, with no message, and control
                // falls through to StopCommand.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var exportFilePath = saveFileDialog.FileName;

                    // Clears any existing file at the chosen path so the exporter starts from an
                    // empty target.
                    FileUtils.DeleteFile(exportFilePath);

                    var exporter = new ExchangeDataExporter(CeAddInGlobals.Server, CADFileFormat.CADFileBCD);

                    var exportStatistics = exporter.ExportExchangePackage((Document)Application.ActiveDocument,
                        bimDocument, exportFilePath);

                    resultText = exportStatistics.FormatStatistics();

                    MessageBox.Show(resultText, captionText);
                }
            }
        }
        catch (Exception exception)
        {
            resultText = string.Format("{0}{1}{2}", "BCD generation failed due to exception:", Environment.NewLine,
                exception.Message);
            MessageBox.Show(resultText, captionText);
        }

        // Reached on success, cancel, validation failure and exception alike, so the button is
        // re-enabled in every case.
        StopCommand();
    }

    public override void StopCommand()
    {
        base.StopCommand();

        ButtonDefinition.Enabled = true;
    }

    private bool DocumentIsInEditMode()
    {
        // The cast to object makes this a reference comparison: edit mode means an edit object is
        // set and it is not the active document itself.
        return (object)Application.ActiveDocument != Application.ActiveEditObject &&
               Application.ActiveEditObject != null;
    }

    private bool DocumentContainsBIMContent()
    {
        // The null-conditional chain yields null if the parameter, its value or the inner value is
        // missing, so each of those counts as no BIM content.
        return CeDocumentManager.Instance.Current.ParametersManager.RevitCategory != null &&
               CeDocumentManager.Instance.Current.ParametersManager.FamilyTypeNameParameter?.Value?.Value?.ToString() !=
               null;
    }

    private bool ValidateExport()
    {
        if (DocumentIsInEditMode())
        {
            MessageBox.Show(
                "The document is currently in edit mode.\nPlease exit edit mode and try again.",
                "BIM Content Export BCD",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);

            return false;
        }

        if (!DocumentContainsBIMContent())
        {
            MessageBox.Show(
                "The document does not contain BIM content.\nPlease make sure to assign a Revit category and family type name.",
                "BIM Content Export BCD",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);

            return false;
        }

        // Checks run cheapest first: edit mode and BIM parameters use cached managers, and only
        // then is the document itself inspected.
        IDocumentChecker documentChecker = new DocumentChecker();

        if (!documentChecker.DocumentIsPartOrAssembly((Document)Application.ActiveDocument))
        {
            MessageBox.Show("The document must be a part or an assembly.",
                "BIM Content Export BCD",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);

            return false;
        }

        if (!documentChecker.DocumentContainsSolidGeometry((Document)Application.ActiveDocument))
        {
            MessageBox.Show("The document does not contain solid geometry suitable for export.",
                "BIM Content Export BCD",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);

            return false;
        }

        return true;
    }
}
