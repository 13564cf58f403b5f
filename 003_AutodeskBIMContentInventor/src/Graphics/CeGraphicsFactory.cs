/*
 * Builds and refreshes the on-screen graphics for connectors and for a work plane's normal arrow,
 * flip arrow and triad, reusing an existing graphics object when one is passed in. Each method
 * copies an ID and display name, an anchor point and an orientation matrix onto the graphics
 * object, then sets its wireframe flag and colour. It then calls UpdateGraphics and sets
 * visibility. The orientation comes from CaMatrix.Make, which pairs the local origin and +Z axis
 * with the anchor and a direction taken from the connector or the plane normal.
 * CreateConnectorGraphics may replace the graphics object, while RefreshConnectorGraphics only
 * updates the one it is given and clears its Dirty flag.
 */
using System;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.InventorInternal.GeometryData;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Graphics
{
    public static class CeGraphicsFactory
    {
        public static CeGraphicsConnector CreateConnectorGraphics(CeGraphicsContext context,
            CeConnector connectorDef, CeGraphicsConnector originalConnector = null)
        {
            // A null context or definition returns null without touching originalConnector, so the
            // caller keeps whatever graphics it already had.
            if (context == null || object.ReferenceEquals(connectorDef, null))
            {
                return null;
            }

            // The center point becomes the anchor, so a definition without one yields no graphics
            // at all.
            if (object.ReferenceEquals(connectorDef.CenterPoint, null))
            {
                return null;
            }

            var type = connectorDef.ConnectorGraphicsType;
            CeGraphicsConnector connector = null;
            // The existing object is reused only when its graphics type still matches the
            // definition's, and it is marked Dirty; a circle cannot be reshaped into a rectangle
            // in place.
            if (originalConnector != null && originalConnector.GraphicsType == type)
            {
                connector = originalConnector;
                connector.Dirty = true;
            }
            else
            {
                // On a type change the old node is destroyed before the replacement is requested.
                // If GetConnectorGraphics then returns null, the method returns null and the old
                // graphics are already gone.
                if (originalConnector != null)
                {
                    originalConnector.DestroyGraphics();
                }

                connector = CeGraphicsConnector.GetConnectorGraphics(type, context);
            }
            if (connector != null)
            {
                connector.ID = connectorDef.ConnectorId;
                connector.DisplayName = connectorDef.ConnectorName;
                CaMatrix transform = new CaMatrix();
                Point3d p = connectorDef.CenterPoint;
                connector.Anchor = new CaPoint(p.X, p.Y, p.Z);
                Vector3d d = connectorDef.Direction;
                // The pairing of local origin and +Z with anchor and connector direction gives the
                // orientation; the same four-argument pattern is used by every method here.
                transform.Make(new CaPoint(),
                    new CaVector(0.0, 0.0, 1.0),
                    connector.Anchor,
                    new CaVector(d.X, d.Y, d.Z));
                connector.Orientation = transform;
                // The colored and not-colored states both count as enabled and are drawn as a red
                // wireframe; every other display state is drawn solid green.
                bool enabled = connectorDef.DisplayState == BrowserNodeDisplayStateEnum.kBrowserNodeNotColoredState ||
                    connectorDef.DisplayState == BrowserNodeDisplayStateEnum.kBrowserNodeColoredState;
                connector.WireFrame = enabled;
                connector.Color = enabled ? System.Drawing.Color.Red : System.Drawing.Color.Green;
                // The switch uses the graphics object's type, not the definition's class.
                // Dimensions are copied only when the definition's class carries them, so
                // otherwise the reused object keeps its previous size.
                switch (connector.GraphicsType)
                {
                    case CeConnectorGraphicsType.GraphicsCircle:
                        {
                            CeGraphicsConnectorCircular connCircular = connector as CeGraphicsConnectorCircular;
                            if (connectorDef is CeCircularConnector)
                            {
                                CeCircularConnector tmp = connectorDef as CeCircularConnector;
                                connCircular.Radius = tmp.Radius;
                            }
                            else if (connectorDef is CeMultiShapeConnector)
                            {
                                CeMultiShapeConnector tmp = connectorDef as CeMultiShapeConnector;
                                connCircular.Radius = tmp.Radius;
                            }
                        }
                        break;
                    case CeConnectorGraphicsType.GraphicsRectangle:
                        {
                            CeGraphicsConnectorRectangular connRectangular = connector as CeGraphicsConnectorRectangular;
                            if (connectorDef is CeMultiShapeConnector)
                            {
                                CeMultiShapeConnector tmp = connectorDef as CeMultiShapeConnector;
                                connRectangular.Width = tmp.Width;
                                connRectangular.Length = tmp.Length;
                            }
                        }
                        break;
                    case CeConnectorGraphicsType.GraphicsEllipse:
                        {
                            CeGraphicsConnectorOval connOval = connector as CeGraphicsConnectorOval;
                            if (connectorDef is CeMultiShapeConnector)
                            {
                                CeMultiShapeConnector tmp = connectorDef as CeMultiShapeConnector;
                                connOval.Width = tmp.Width;
                                // The multi-shape definition's Length feeds the oval's Height; the
                                // rectangle, by contrast, keeps Width and Length.
                                connOval.Height = tmp.Length;
                            }
                        }
                        break;
                }
                // UpdateGraphics receives the definition's node id, and only after that is the
                // connector made visible.
                connector.UpdateGraphics(connectorDef.GraphicsNodeId);
                connector.Visible = true;
            }
            return connector;
        }

        public static CeGraphicsConnector RefreshConnectorGraphics(CeConnector connectorDef, CeGraphicsConnector originalConnector)
        {

            // Unlike the create path, a missing definition or center point hands back the original
            // object unchanged instead of null.
            if (object.ReferenceEquals(connectorDef, null) || object.ReferenceEquals(connectorDef.CenterPoint, null))
            {
                return originalConnector;
            }

            CeGraphicsConnector connector = originalConnector;
            // A null original yields null, because this path never creates a new graphics object.
            if (connector != null)
            {
                connector.ID = connectorDef.ConnectorId;
                connector.DisplayName = connectorDef.ConnectorName;
                CaMatrix transform = new CaMatrix();
                Point3d p = connectorDef.CenterPoint;
                connector.Anchor = new CaPoint(p.X, p.Y, p.Z);
                Vector3d d = connectorDef.Direction;
                transform.Make(new CaPoint(),
                    new CaVector(0.0, 0.0, 1.0),
                    connector.Anchor,
                    new CaVector(d.X, d.Y, d.Z));
                connector.Orientation = transform;
                // Only the not-colored state counts as enabled here, and an enabled connector is
                // drawn as wireframe but hidden. The colored state, which the create path treats
                // as enabled, is shown solid on this path.
                bool enabled = connectorDef.DisplayState == BrowserNodeDisplayStateEnum.kBrowserNodeNotColoredState;
                connector.WireFrame = enabled;
                connector.Visible = !enabled;
                // Flow connectors are always firebrick; the others are red when IsSick is set and
                // green otherwise.
                switch (connectorDef.ConnectorType)
                {
                    case CeConnectorType.Flow:
                        connector.Color = System.Drawing.Color.Firebrick;
                        break;
                    default:
                        connector.Color = connectorDef.IsSick ? System.Drawing.Color.Red : System.Drawing.Color.Green;
                        break;
                }
                // Only circles are supported on this path. A circular definition supplies its own
                // radius; any other definition gets 1.0. Any other shape throws, after the transform and colour
                // have already been changed.
                switch (connector.GraphicsType)
                {
                    case CeConnectorGraphicsType.GraphicsCircle:
                        {
                            CeGraphicsConnectorCircular connCircular = connector as CeGraphicsConnectorCircular;
                            if (connectorDef is CeCircularConnector)
                            {
                                connCircular.Radius = (connectorDef as CeCircularConnector).Radius;
                            }
                            else
                            {
                                connCircular.Radius = 1.0;
                            }
                        }
                        break;
                    default:
                        throw new ArgumentException(string.Format("{0}:{1}", "Wrong graphics type", "GraphicsType"));
                }
                // Dirty is cleared only after a successful refresh; an exception from the shape
                // switch leaves it as it was.
                connector.Dirty = false;
            }

            return connector;
        }

        public static CeGraficsPlaneNormal CreatePlaneNormalGraphics(CeGraphicsContext context, WorkPlane plane, CeGraficsPlaneNormal originalPlaneNormal = null, bool flip = false)
        {
            if (context == null || plane == null)
            {
                return null;
            }
            CeGraficsPlaneNormal pn = null;
            if (originalPlaneNormal != null)
            {
                pn = originalPlaneNormal;
            }
            else
            {
                pn = new CeGraficsPlaneNormal(context);
            }
            if (pn != null)
            {
                // Spaces are stripped from the plane name before the suffix is added, so a plane
                // named "Work Plane1" gets the ID and display name "WorkPlane1Normal".
                string placeName = plane.Name.Replace(" ", string.Empty);
                pn.ID = string.Format("{0}{1}", placeName, "Normal");
                pn.DisplayName = string.Format("{0}{1}", placeName, "Normal");
                CaMatrix transform = new CaMatrix();
                Point3d p = new Point3d(plane.Plane.RootPoint.X, plane.Plane.RootPoint.Y, plane.Plane.RootPoint.Z);
                pn.Anchor = new CaPoint(p.X, p.Y, p.Z);
                // With flip set, the arrow points along the negated plane normal.
                Vector3d d = flip ? new Vector3d(-plane.Plane.Normal.X, -plane.Plane.Normal.Y, -plane.Plane.Normal.Z) :

                    new Vector3d(plane.Plane.Normal.X, plane.Plane.Normal.Y, plane.Plane.Normal.Z);
                transform.Make(new CaPoint(),
                    new CaVector(0.0, 0.0, 1.0),
                    pn.Anchor,
                    new CaVector(d.X, d.Y, d.Z));
                pn.Orientation = transform;
                bool enabled = false;
                pn.WireFrame = enabled;
                pn.Color = System.Drawing.Color.Blue;
                pn.Dirty = true;
                // The new graphics are drawn with -1 as the node id instead of an id taken from
                // the plane.
                pn.UpdateGraphics(-1);

                // Because enabled is fixed at false, the normal is always solid, blue and visible.
                pn.Visible = !enabled;
            }
            return pn;
        }

        public static CeGraficsPlaneFlip CreatePlaneFlipGraphics(CeGraphicsContext context, WorkPlane plane, CeGraficsPlaneFlip originalPlaneFlip = null, bool flip = false)
        {
            if (context == null || plane == null)
            {
                return null;
            }
            CeGraficsPlaneFlip pf = null;
            if (originalPlaneFlip != null)
            {
                pf = originalPlaneFlip;
            }
            else
            {
                pf = new CeGraficsPlaneFlip(context);
            }
            if (pf != null)
            {
                string placeName = plane.Name.Replace(" ", string.Empty);
                pf.ID = string.Format("{0}{1}", placeName, "Flip");
                pf.DisplayName = string.Format("{0}{1}", placeName, "Flip");
                CaMatrix transform = new CaMatrix();
                Point3d p = new Point3d(plane.Plane.RootPoint.X, plane.Plane.RootPoint.Y, plane.Plane.RootPoint.Z);
                pf.Anchor = new CaPoint(p.X, p.Y, p.Z);
                // The flip arrow negates the normal when flip is false, the reverse of the normal
                // arrow. For the same flag the two arrows therefore always point in opposite
                // directions.
                Vector3d d = flip ? new Vector3d(plane.Plane.Normal.X, plane.Plane.Normal.Y, plane.Plane.Normal.Z)

                        : new Vector3d(-plane.Plane.Normal.X, -plane.Plane.Normal.Y, -plane.Plane.Normal.Z);

                transform.Make(new CaPoint(),
                    new CaVector(0.0, 0.0, 1.0),
                    pf.Anchor,
                    new CaVector(d.X, d.Y, d.Z));
                pf.Orientation = transform;
                bool enabled = false;
                pf.WireFrame = enabled;
                // The flip arrow is the only plane graphic drawn in orange; the normal and the
                // triad are blue.
                pf.Color = System.Drawing.Color.Orange;
                pf.Dirty = true;
                pf.UpdateGraphics(-1);
                pf.Visible = !enabled;
            }
            return pf;
        }

        public static CeGraficsPlaneTriad CreatePlaneTriadGraphics(CeGraphicsContext context, WorkPlane plane, CeGraficsPlaneTriad originalPlaneTriad = null, bool flip = false, double angle = 0.0)
        {
            if (context == null || plane == null)
            {
                return null;
            }
            CeGraficsPlaneTriad pt = null;
            if (originalPlaneTriad != null)
            {
                pt = originalPlaneTriad;
            }
            else
            {
                pt = new CeGraficsPlaneTriad(context);
            }
            if (pt != null)
            {
                string placeName = plane.Name.Replace(" ", string.Empty);
                pt.ID = string.Format("{0}{1}", placeName, "Triad");
                pt.DisplayName = string.Format("{0}{1}", placeName, "Triad");
                CaMatrix transform = new CaMatrix();
                Point o;
                UnitVector ux, uy;

                // GetPosition supplies the plane's in-plane unit axes ux and uy, which replace the
                // X and Y axes after Make has set Z.
                plane.GetPosition(out o, out ux, out uy);
                Point3d p = new Point3d(plane.Plane.RootPoint.X, plane.Plane.RootPoint.Y, plane.Plane.RootPoint.Z);
                pt.Anchor = new CaPoint(p.X, p.Y, p.Z);
                Vector3d d = flip ? new Vector3d(-plane.Plane.Normal.X, -plane.Plane.Normal.Y, -plane.Plane.Normal.Z) :
                    new Vector3d(plane.Plane.Normal.X,
                    plane.Plane.Normal.Y,
                    plane.Plane.Normal.Z);
                transform.Make(new CaPoint(),
                    new CaVector(0.0, 0.0, 1.0),
                    pt.Anchor,
                    new CaVector(d.X, d.Y, d.Z));

                // Flipping negates the X axis together with the Z direction and leaves Y
                // unchanged. Negating two axes keeps the frame's handedness the same as in the
                // unflipped case.
                transform.SetAxis(0, flip ? new CaVector(-ux.X, -ux.Y, -ux.Z) :
                    new CaVector(ux.X, ux.Y, ux.Z));
                transform.SetAxis(1,
                    new CaVector(uy.X, uy.Y, uy.Z));
                // An angle that CaDoubleTrait.IsZero accepts as zero skips the rotation entirely.
                // Otherwise a rotation of that angle about local Z is composed into the transform,
                // with the sign reversed when flipped, so the triad turns the same way relative to
                // the plane.
                if (!CaDoubleTrait.IsZero(angle))
                {
                    CaMatrix transform2 = new CaMatrix();
                    transform2.Make(new CaPoint(),
                        new CaVector(0.0, 0.0, 1.0),
                        flip ? -angle : angle);
                    transform.Transform(transform2);
                }
                pt.Orientation = transform;
                bool enabled = false;
                pt.WireFrame = enabled;
                pt.Color = System.Drawing.Color.Blue;
                pt.Dirty = true;
                pt.UpdateGraphics(-1);
                pt.Visible = !enabled;
            }
            return pt;
        }
    }
}
