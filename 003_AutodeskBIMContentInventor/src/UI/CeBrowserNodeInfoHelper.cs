/*
 * Fills a caller-supplied BrowserNodeInfo for one browser node, from either a connector or a void
 * geometry element. Each overload copies the name and reference id, maps the element's display
 * state to a node status, and sets a node type. A null element leaves the info untouched.
 */
#region Namespaces
using Inventor;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Utility;

#endregion
namespace Autodesk.BIMContent.Inventor.UI
{
	internal static class CeBrowserNodeInfoHelper
	{
		public static void GetBrowserNodeInfo(CeConnector connector, ref BrowserNodeInfo info)
		{
			// Null input returns early, so every field of info keeps whatever the caller put
			// there.
			if (connector == null)
				return;

			info.DisplayName = connector.ConnectorName;
			info.RefId = connector.ConnectorId;

			// Only the sick and disabled states carry over; every other display state, unknown
			// ones included, is shown as enabled.
			switch (connector.DisplayState)
			{
				case BrowserNodeDisplayStateEnum.kAEDbiSickStatus:
					info.NodeStatus = BrowserNodeStatus.eSickStatus;
					break;
				case BrowserNodeDisplayStateEnum.kAEDbiDisableStatus:
					info.NodeStatus = BrowserNodeStatus.eDisableStatus;
					break;
				default:
					info.NodeStatus = BrowserNodeStatus.eEnableStatus;
					break;
			}

			switch (connector.ConnectorType)
			{
				case CeConnectorType.Pipe:
					info.NodeType = BrowserNodeType.ePipeDefinitionNode;
					break;
				case CeConnectorType.Electrical:
					info.NodeType = BrowserNodeType.eElectricalDefinitionNode;
					break;
				case CeConnectorType.Conduit:
					info.NodeType = BrowserNodeType.eConduitDefinitionNode;
					break;
				case CeConnectorType.Duct:
					info.NodeType = BrowserNodeType.eDuctDefinitionNode;
					break;
				case CeConnectorType.Cable:
					info.NodeType = BrowserNodeType.eCableDefinitionNode;
					break;
				// An unrecognised connector type leaves NodeType as the caller set it, with no
				// fallback value.
				default:
					break;
			}
		}

		public static void GetBrowserNodeInfo(CeVoidGeometryElement voidBodyElement, ref BrowserNodeInfo info)
		{
			if (voidBodyElement == null)
				return;

			info.DisplayName = voidBodyElement.Name;
			info.RefId = voidBodyElement.GeometryReferenceName;

			switch (voidBodyElement.DisplayState)
			{
				case VBNodeDisplayState.Sick:
					info.NodeStatus = BrowserNodeStatus.eSickStatus;
					break;
				case VBNodeDisplayState.Disabled:
					info.NodeStatus = BrowserNodeStatus.eDisableStatus;
					break;
				default:
					info.NodeStatus = BrowserNodeStatus.eEnableStatus;
					break;
			}

			info.NodeType = BrowserNodeType.eVoidBodyDefinitionNode;
			// The tooltip is fixed text: a heading, a blank line, two lines of explanation,
			// another blank line, then the last four lines.
			info.Tooltip = string.Format("{0}\n\n{1}\n{2}\n\n{3}\n{4}\n{5}\n{6}",
				"Void Body: Appearance set to Clear",
				"A solid designated as a Void Body cannot also function ",
				"as visible or tangible geometry.",
				"When converted to a Void Body, the component's",
				"Appearance is automatically overridden to \"Clear\". To",
				"remove this override, use the Quick Access Toolbar or the",
				"Appearance Browser.");
		}
	}
}
