/*
 * Draws a round platform or frustum: a side band joining a bottom rim of BottomRadius to a top rim
 * of TopRadius, raised by Height, plus optional disk faces at each end. CreateGraphics first gives
 * both child disks their orientation, then builds the disks that are not hidden, then the side
 * triangle strip. The disks share the group and colour passed to this object, and Color, Opacity,
 * SetTransformBehavior and DestroyGraphics are passed on to them. The side strip's rim points are
 * taken from the disks' orientations, so those orientations are set even when a disk is hidden.
 */
using Inventor;

namespace Autodesk.BIMContent.Inventor.Graphics
{
    class CeGraphicsObjectRoundPlatform : CeGraphicsObject
    {
        #region Fields
        private readonly CeGraphicsObjectRoundDiskFace bottomDisc;
        private readonly CeGraphicsObjectRoundDiskFace topDisc;
        private TriangleStripGraphics triangleStrip = null;

        #endregion

        #region Constructor
        /// <summary>
        /// Both disks are created here even if they will be hidden, so later calls can reach them
        /// without null checks.
        /// </summary>
        public CeGraphicsObjectRoundPlatform(CeGraphicsGroup group) : base(group) 
        {
            bottomDisc = new CeGraphicsObjectRoundDiskFace(group);
            topDisc = new CeGraphicsObjectRoundDiskFace(group);
            HideTop = HideBottom = false;
        }
        #endregion

        #region Public Properties

        public double Height { get; set; }   // height of full cylinder
        public double TopRadius { get; set; }
        public double BottomRadius { get; set; }

        public override System.Drawing.Color Color
        {
            set
            {
                // Child disks get the same colour so the ends match the side band.
                base.Color = value;
                if (bottomDisc != null)
                    bottomDisc.Color = value;
                if (topDisc != null)
                    topDisc.Color = value;
            }
        }

        public bool HideTop { get; set; }
        public bool HideBottom { get; set; }


        #endregion

        public override double Opacity
        {
            set
            {
                // Hidden disks are skipped because their graphics were never created; the strip
                // write needs CreateGraphics to have run first.
                if (!HideBottom)
                    bottomDisc.Opacity = value;
                if (!HideTop)
                    topDisc.Opacity = value;

                triangleStrip.ColorSet.Color[1] = GetInventorColor(value);
            }
        }

        public override void CreateGraphics()
        {
            base.CreateGraphics();

            // Translation by Height along local Z lifts the top disk above the bottom one.
            Autodesk.BIMContent.Inventor.Utility.CaMatrix m = new Autodesk.BIMContent.Inventor.Utility.CaMatrix();
            Autodesk.BIMContent.Inventor.Utility.CaPoint p = new Autodesk.BIMContent.Inventor.Utility.CaPoint(0, 0, Height);
            m.SetTranslation(p);

            // The top disk combines its lift with this object's orientation, while the bottom disk
            // simply takes this object's orientation; both are needed below for the side points.
            topDisc.Orientation = m;
            topDisc.AddOrientation(this);
            bottomDisc.SetOrientation(this);

            if (!HideTop)
            {
                topDisc.Radius = TopRadius;
                topDisc.Segments = Segments;
                topDisc.CreateGraphics();
            }

            if (!HideBottom)
            {
                bottomDisc.Radius = BottomRadius;
                bottomDisc.Segments = Segments;
                bottomDisc.CreateGraphics();
            }

            Autodesk.BIMContent.Inventor.Utility.CaPoints ptsTop = new Autodesk.BIMContent.Inventor.Utility.CaPoints();
            Autodesk.BIMContent.Inventor.Utility.CaPoints ptsBottom = new Autodesk.BIMContent.Inventor.Utility.CaPoints();
            CalculateCirclePoints(ptsTop, TopRadius, Segments);
            CalculateCirclePoints(ptsBottom, BottomRadius, Segments);

            // Rims are placed with the disks' orientations so the side band meets the disk edges
            // exactly.
            ptsBottom *= bottomDisc.Orientation;
            ptsTop *= topDisc.Orientation;

            int vertexCount = ptsTop.Count;
            // Normal count is based on vertexCount - 1 strip triangles per rim pair; the closing
            // pair below overwrites the last slot rather than adding one.
            int triangleCount = vertexCount - 1;
            int found = 0;
            
            int index = -1;

            // Top and bottom points alternate, six doubles per rim index, which gives the zig-zag
            // order a triangle strip expects: top0, bottom0, top1, bottom1, and so on.
            double[] pointData = new double[(vertexCount * 4)  + (vertexCount *2)];
            // Two face normals, six doubles, for each of the triangleCount rim steps; for example,
            // 9 rim points give 8 steps and 48 doubles.
            double[] normalData = new double[(triangleCount * 4) + (triangleCount * 2)];
            

            for (int n = 0; n < vertexCount; n++)
            {
                Autodesk.BIMContent.Inventor.Utility.CaPoint pt = ptsTop[n];
                pointData[++index] = pt.X;
                pointData[++index] = pt.Y;
                pointData[++index] = pt.Z;

                pt = ptsBottom[n];
                pointData[++index] = pt.X;
                pointData[++index] = pt.Y;
                pointData[++index] = pt.Z;
            }

            index = -1;

            for (int n = 0; n < triangleCount; n++)
            {
                // The first triangle of each quad uses top n, bottom n and top n+1; the second
                // uses bottom n, bottom n+1 and top n+1.
                Autodesk.BIMContent.Inventor.Utility.CaVector v = GetFaceNormal(ptsTop[n], ptsBottom[n], ptsTop[n + 1]);
                normalData[++index] = v.X;
                normalData[++index] = v.Y;
                normalData[++index] = v.Z;

                v = GetFaceNormal(ptsBottom[n], ptsBottom[n + 1], ptsTop[n + 1]);
                normalData[++index] = v.X;
                normalData[++index] = v.Y;
                normalData[++index] = v.Z;
            }

            // With 9 rim points, found is 7 and index is 42, so slots 42 to 47, the pair for the
            // step from point 7 to point 8, are recomputed from point 7 to point 0.
            found = vertexCount - 2;
            // Points at the last six doubles, so the wrap from the last distinct rim point back to
            // index 0 replaces the final pair of normals.
            index = (triangleCount * 4) + (triangleCount * 2) - 6;

            Autodesk.BIMContent.Inventor.Utility.CaVector h = GetFaceNormal(ptsTop[found], ptsBottom[found], ptsTop[0]);
            normalData[index] = h.X;
            normalData[++index] = h.Y;
            normalData[++index] = h.Z;

            h = GetFaceNormal(ptsBottom[found], ptsBottom[0], ptsTop[0]);
            normalData[++index] = h.X;
            normalData[++index] = h.Y;
            normalData[++index] = h.Z;

            GraphicsCoordinateSet coordinateSet = GraphicsContext.GetCoordinateSet();
            coordinateSet.PutCoordinates(ref pointData);

            GraphicsNormalSet normalSet = GraphicsContext.GetNormalSet();
            normalSet.PutNormals(ref normalData);

            triangleStrip = base.GraphicsGroup.GetTriangleStripGraphics();
            triangleStrip.ColorSet = this.colorSet;
            triangleStrip.CoordinateSet = coordinateSet;
            triangleStrip.NormalSet = normalSet;
            triangleStrip.BurnThrough = true;
        }

        /// <summary>
        /// Child disks are torn down before the base object's graphics.
        /// </summary>
        public override void DestroyGraphics()
        {
            bottomDisc.DestroyGraphics();
            topDisc.DestroyGraphics();
            base.DestroyGraphics();
        }

        /// <summary>
        /// Hidden disks are skipped; the strip exists only after CreateGraphics.
        /// </summary>
        public override void SetTransformBehavior(Autodesk.BIMContent.Inventor.Utility.CaPoint anchor, DisplayTransformBehaviorEnum behavior, double pixelScale)
        {
            if (!HideBottom)
                bottomDisc.SetTransformBehavior(anchor, behavior, pixelScale);
            if (!HideTop)
                topDisc.SetTransformBehavior(anchor, behavior, pixelScale);

            if (triangleStrip != null)
                triangleStrip.SetTransformBehavior(MakePoint(anchor), behavior, pixelScale);
        }

    }
}
