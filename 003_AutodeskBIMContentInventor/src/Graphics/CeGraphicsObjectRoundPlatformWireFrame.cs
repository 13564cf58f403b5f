/*
 * Draws a round platform as a wireframe: outline disks at the bottom and, raised by Height, at the
 * top, plus side lines joining matching rim points. CreateGraphics sets up and builds each disk
 * that is not hidden, then builds one LineGraphics from top/bottom point pairs. Colour, opacity,
 * transform behaviour and teardown are passed on to the disks, which share this object's graphics
 * group. Opacity needs CreateGraphics to have run first, because it writes into lineStrip.
 */
using Inventor;

namespace Autodesk.BIMContent.Inventor.Graphics
{
    class CeGraphicsObjectRoundPlatformWireFrame : CeGraphicsObject
    {
        #region Fields
        private readonly CeGraphicsObjectRoundDisk bottomDisc;
        private readonly CeGraphicsObjectRoundDisk topDisc;
        private LineGraphics lineStrip = null;

        #endregion

        #region Constructor
        public CeGraphicsObjectRoundPlatformWireFrame(CeGraphicsGroup group) : base(group) 
        {
            bottomDisc = new CeGraphicsObjectRoundDisk(group);
            topDisc = new CeGraphicsObjectRoundDisk(group);
            HideTop = HideBottom = false;
            // Default rim resolution for both disks and for the side lines, unless a caller
            // changes it.
            Segments = 8;
        }
        #endregion

        #region Public Properties

        public double Height { get; set; }   // height of full cylinder
        public double TopRadius { get; set; }
        public double BottomRadius { get; set; }

        /// <summary>
        /// Child disks get the same colour as the side lines.
        /// </summary>
        public override System.Drawing.Color Color
        {
            set
            {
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
                // Only disks that were built are updated; lineStrip must already exist.
                if (!HideBottom)
                    bottomDisc.Opacity = value;
                if (!HideTop)
                    topDisc.Opacity = value;

                lineStrip.ColorSet.Color[1] = GetInventorColor(value);
            }
        }

        public override void CreateGraphics()
        {
            base.CreateGraphics();

            Autodesk.BIMContent.Inventor.Utility.CaMatrix m = new Autodesk.BIMContent.Inventor.Utility.CaMatrix();
            Autodesk.BIMContent.Inventor.Utility.CaPoint p = new Autodesk.BIMContent.Inventor.Utility.CaPoint(0, 0, Height);
            m.SetTranslation(p);

            if (!HideTop)
            {
                topDisc.Radius = TopRadius;
                topDisc.LineWeight = 1;
                topDisc.Segments = Segments;
                // Unlike the solid platform, orientation is set only on disks that will be drawn,
                // because the side lines below work out their own points.
                topDisc.Orientation = m;
                topDisc.AddOrientation(this);
                topDisc.CreateGraphics();
            }

            if (!HideBottom)
            {
                bottomDisc.Radius = BottomRadius;
                bottomDisc.LineWeight = 1;
                bottomDisc.Segments = Segments;
                // A fresh matrix, before this object's orientation is added, leaves the bottom
                // disk at the base.
                bottomDisc.Orientation = new Autodesk.BIMContent.Inventor.Utility.CaMatrix();
                bottomDisc.AddOrientation(this);
                bottomDisc.CreateGraphics();
            }


            // we create a line around
            Autodesk.BIMContent.Inventor.Utility.CaPoints ptsTop = new Autodesk.BIMContent.Inventor.Utility.CaPoints();
            Autodesk.BIMContent.Inventor.Utility.CaPoints ptsBottom = new Autodesk.BIMContent.Inventor.Utility.CaPoints();
            CalculateCirclePoints(ptsTop, TopRadius, Segments);
            CalculateCirclePoints(ptsBottom, BottomRadius, Segments);

            // The top rim is lifted by m before this object's orientation is applied, so the lift
            // stays along the platform's own axis.
            ptsBottom *= this.Orientation;
            ptsTop *= m;
            ptsTop *= this.Orientation;

            int index = -1;
            int length = ptsTop.Count;
            // Six doubles per rim index, a top point then the matching bottom point; Inventor
            // LineGraphics joins coordinates in pairs, so each pair becomes one side line.
            double[] pointData = new double[(length * 4) + (length * 2)];


            for (int n = 0; n < length; n++)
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

            GraphicsCoordinateSet coordinateSet = GraphicsContext.GetCoordinateSet();
            coordinateSet.PutCoordinates(ref pointData);

            // Width 1 matches the disks' LineWeight set above.
            lineStrip = base.GraphicsGroup.GetLineGraphics();
            lineStrip.ColorSet = this.colorSet;
            lineStrip.LineWeight = 1;
            lineStrip.CoordinateSet = coordinateSet;
            lineStrip.BurnThrough = true;
        }

        /// <summary>
        /// Child disks are torn down before the base object's own graphics.
        /// </summary>
        public override void DestroyGraphics()
        {
            bottomDisc.DestroyGraphics();
            topDisc.DestroyGraphics();
            base.DestroyGraphics();
        }

        /// <summary>
        /// Hidden disks never created graphics, so they are skipped; lineStrip is null until
        /// CreateGraphics runs.
        /// </summary>
        public override void SetTransformBehavior(Autodesk.BIMContent.Inventor.Utility.CaPoint anchor, DisplayTransformBehaviorEnum behavior, double pixelScale)
        {
            if (!HideBottom)
                bottomDisc.SetTransformBehavior(anchor, behavior, pixelScale);
            if (!HideTop)
                topDisc.SetTransformBehavior(anchor, behavior, pixelScale);

            if (lineStrip != null)
                lineStrip.SetTransformBehavior(MakePoint(anchor), behavior, pixelScale);
        }

    }
}
