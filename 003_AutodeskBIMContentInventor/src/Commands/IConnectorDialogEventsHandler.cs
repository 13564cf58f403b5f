/*
 * A connector dialog uses this contract to report to its command: selection start and end, Apply,
 * OK, Cancel, preview refresh, clicks and edit commits. It also raises an event when an irregular
 * face is selected. OnApply and OnOK each come in two overloads, one taking a CeConnector and one
 * taking nothing.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.Commands
{
	public delegate void ConnectorCommand_OnIrregularFaceSelected();

	public interface IConnectorDialogEventsHandler
	{
		bool IsCloseButtonPressed { get; set; }

		void OnBeginSelection(
			IList<SelectionFilterEnum> filters,
			FaceShapeType fType,
			bool isDirection);

		void OnEndSelection();

		void OnApply(CeConnector connector);

		void OnOK(CeConnector connector);

		void OnApply();

		void OnOK();

		void OnCancel();

		void OnUpdatePreview();

		void OnClick(object sender);

		void CommitEdit();

		event ConnectorCommand_OnIrregularFaceSelected OnIrregularFaceSelected;
	}
}
