/*
 * Chains loose curve segments into ordered contours and turns each contour into one polyline of
 * points. A builder wraps each input curve that yields an evaluator in a segment holding its end
 * points. It then attaches segments to the last contour at either end, setting a segment's Opposed
 * flag when it must be walked from end to start, and opens a new contour when nothing attaches.
 * Strokes are then produced segment by segment in walking order, with each shared joint point
 * written once. The 2D classes use Curve2dEvaluator and the CurveSegment, Contour and
 * ContoursBuilder classes follow the same steps with CurveEvaluator.
 */
using System;
using Inventor;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// class used to sort the curve2d or curve
    /// </summary>
    public class Curve2dSegment
    {
        public Inventor.Curve2dEvaluator Evaluator { get; set; }
        /// <summary>
        /// When true, the segment is walked from End to Start inside its contour;
        /// AddConnectedSegment sets it, and a segment that opens a contour keeps false.
        /// </summary>
        public bool Opposed { get; set; }
        public double[] Start { get; set; }
        public double[] End { get; set; }

        /// <summary>
        /// The point where the walk enters this segment, Start or End depending on Opposed.
        /// </summary>
        private double[] PreConnection
        {
            get
            {
                if (!Opposed)
                    return Start;
                else
                    return End;
            }
        }

        /// <summary>
        /// The point where the walk leaves this segment, used to test which segment may follow it.
        /// </summary>
        private double[] NextConnection
        {
            get
            {
                if (!Opposed)
                    return End;
                else
                    return Start;
            }
        }

        /// <summary>
        /// Tests whether the other segment can come before this one, and reports through onStart
        /// whether its Start (true) or its End (false) touches this segment's entry point. Start is
        /// tried first, so a segment touching at both ends reports Start.
        /// </summary>
        public bool IsPreSegment(Curve2dSegment segment, ref bool onStart)
        {
            if (ConnectPre(segment.Start))
            {
                onStart = true;
                return true;
            }
            if (ConnectPre(segment.End))
            {
                onStart = false;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs the same test against this segment's exit point, for a segment that would follow
        /// it.
        /// </summary>
        public bool IsNextSegment(Curve2dSegment segment, ref bool onStart)
        {
            if (ConnectNext(segment.Start))
            {
                onStart = true;
                return true;
            }
            if (ConnectNext(segment.End))
            {
                onStart = false;
                return true;
            }

            return false;
        }

        private bool ConnectPre(double[] point)
        {
            // End points are matched through FwMathUtils.AreEqual with a tolerance of 1e-06 rather
            // than by exact equality.
            return FwMathUtils.AreEqual(PreConnection, point, 1e-06);
        }

        private bool ConnectNext(double[] point)
        {
            return FwMathUtils.AreEqual(NextConnection, point, 1e-06);
        }
    }

    /// <summary>
    /// Contour is made up of a list of curve2d segments.
    /// </summary>
    public class Contour2d
    {
        private IList<Curve2dSegment> m_segments = new List<Curve2dSegment>();

        public IList<Curve2dSegment> Segments
        {
            get { return m_segments; }
        }

        /// <summary>
        /// Appending is tried before prepending, so a segment that fits both ends of the contour
        /// goes at the end.
        /// </summary>
        public bool AddConnectedSegment(Curve2dSegment segment)
        {
            if (Segments.Count == 0)
            {
                Segments.Add(segment);
                return true;
            }

            bool onStart = true;

            if (Segments.Last().IsNextSegment(segment, ref onStart))
            {
                // Example: the last segment exits at (1,0). A new segment from (1,0) to (2,0)
                // matches on Start, so Opposed becomes false and it is walked forward. Had it run
                // from (2,0) to (1,0), it would match on End and be walked reversed.
                segment.Opposed = !onStart;
                Segments.Add(segment);
                return true;
            }

            if (Segments.First().IsPreSegment(segment, ref onStart))
            {
                // Prepending is the mirror case. If the first segment enters at (0,0) and the new
                // segment starts at (0,0), it must be walked End to Start so that it finishes at
                // (0,0), hence Opposed equals onStart.
                segment.Opposed = onStart;
                Segments.Insert(0, segment);
                return true;
            }

            return false;
        }

        public Inventor.Point[] GetStrokes(double chordTol)
        {
            bool isFirst = true;
            List<Inventor.Point> strokes = new List<Inventor.Point>();

            foreach (var seg in Segments)
            {
                // Points for each segment come in evaluator direction and are reversed for opposed
                // segments so they follow the contour's walk.
                var points = FwGeometryUtils.GetCurve2dStrokes(seg.Evaluator, chordTol);

                if (seg.Opposed)
                    Array.Reverse(points);

                // After the first segment, index 0 is skipped because it repeats the previous
                // segment's last point; for example, [p0,p1,p2] then [p2,p3] gives [p0,p1,p2,p3].
                for (int i = isFirst ? 0 : 1; i < points.Count(); ++i)
                {
                    strokes.Add(points[i]);
                }

                isFirst = false;
            }

            return strokes.ToArray();
        }
    }

    /// <summary>
    /// The Contour2dsBuilder constructs several contours from all overlapping profiles,
    /// not only for single profile.
    /// </summary>
    public class Contour2dsBuilder
    {
        public List<Contour2d> Contours
        {
            get { return m_contours; }
        }

        private List<Contour2d> m_contours = new List<Contour2d>();

        /// <summary>
        /// Contours are built once, in the constructor; Contours holds the result and nothing here
        /// rebuilds it.
        /// </summary>
        public Contour2dsBuilder(IList<object> curves)
        {
            ContructContours(CreateSegments(curves));
        }

        public Inventor.Point[][] GetContoursStrokes(double chordTol)
        {
            int contoursCount = Contours.Count;

            // If there are no contours, as with an empty curve list or no curve giving an
            // evaluator, the method returns null instead of an empty array.
            if (contoursCount == 0)
                return null;

            Inventor.Point[][] cntrs = new Inventor.Point[contoursCount][];

            for (int i = 0; i < contoursCount; ++i)
            {
                cntrs[i] = Contours[i].GetStrokes(chordTol);
            }

            return cntrs;
        }

        private List<Curve2dSegment> CreateSegments(IList<object> curves)
        {
            List<Curve2dSegment> segments = new List<Curve2dSegment>();

            foreach (var cur in curves)
            {
                Inventor.Curve2dEvaluator evaluator = FwGeometryUtils.GetCurve2dEvaluator(cur);

                // Curves for which FwGeometryUtils.GetCurve2dEvaluator returns null are skipped
                // and take part in no contour.
                if (evaluator != null)
                {
                    double[] start;
                    double[] end;

                    FwGeometryUtils.GetEndPoints(evaluator, out start, out end);

                    Curve2dSegment segment = new Curve2dSegment();
                    segment.Evaluator = evaluator;
                    segment.Start = start;
                    segment.End = end;
                    segments.Add(segment);
                }
            }

            return segments;
        }

        /// <summary>
        /// Consumes the list, and every segment ends up in exactly one contour, since a new contour
        /// always accepts the first segment tried.
        /// </summary>
        private void ContructContours(List<Curve2dSegment> segments)
        {
            bool newContour = true;

            // Each pass moves one segment into the last contour; when a pass moves none,
            // newContour stays true and the next pass opens a contour. Example with AB, CD and BC:
            // AB opens a contour, CD fits neither end, BC follows AB, then CD follows BC, giving
            // AB, BC, CD.
            while (segments.Count > 0)
            {
                if (newContour)
                {
                    Contours.Add(new Contour2d());
                }

                newContour = true;

                foreach (Curve2dSegment curve2dSegment in segments)
                {
                    if (Contours.Last().AddConnectedSegment(curve2dSegment))
                    {
                        // Removing from the list being enumerated works only because the loop
                        // breaks right after, before the enumerator advances.
                        segments.Remove(curve2dSegment);
                        newContour = false;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// class used to sort the curve2d or curve
    /// </summary>
    public class CurveSegment
    {
        /// <summary>
        /// Plays the same role as Curve2dSegment but is built on a CurveEvaluator; the connection
        /// tests and Opposed rules are identical.
        /// </summary>
        public Inventor.CurveEvaluator Evaluator { get; set; }
        public bool Opposed { get; set; }
        public double[] Start { get; set; }
        public double[] End { get; set; }

        private double[] PreConnection
        {
            get
            {
                if (!Opposed)
                    return Start;
                else
                    return End;
            }
        }

        private double[] NextConnection
        {
            get
            {
                if (!Opposed)
                    return End;
                else
                    return Start;
            }
        }

        public bool IsPreSegment(CurveSegment segment, ref bool onStart)
        {
            if (ConnectPre(segment.Start))
            {
                onStart = true;
                return true;
            }
            if (ConnectPre(segment.End))
            {
                onStart = false;
                return true;
            }

            return false;
        }

        public bool IsNextSegment(CurveSegment segment, ref bool onStart)
        {
            if (ConnectNext(segment.Start))
            {
                onStart = true;
                return true;
            }
            if (ConnectNext(segment.End))
            {
                onStart = false;
                return true;
            }

            return false;
        }

        private bool ConnectPre(double[] point)
        {
            return FwMathUtils.AreEqual(PreConnection, point, 1e-06);
        }

        private bool ConnectNext(double[] point)
        {
            return FwMathUtils.AreEqual(NextConnection, point, 1e-06);
        }
    }

    /// <summary>
    /// Contour is made up of a list of curve segments.
    /// </summary>
    public class Contour
    {
        private IList<CurveSegment> m_segments = new List<CurveSegment>();

        public IList<CurveSegment> Segments
        {
            get { return m_segments; }
        }

        /// <summary>
        /// Follows Contour2d.AddConnectedSegment: it tries to append first, then to prepend, and
        /// sets Opposed the same way.
        /// </summary>
        public bool AddConnectedSegment(CurveSegment segment)
        {
            if (Segments.Count == 0)
            {
                Segments.Add(segment);
                return true;
            }

            bool onStart = true;

            if (Segments.Last().IsNextSegment(segment, ref onStart))
            {
                segment.Opposed = !onStart;
                Segments.Add(segment);
                return true;
            }

            if (Segments.First().IsPreSegment(segment, ref onStart))
            {
                segment.Opposed = onStart;
                Segments.Insert(0, segment);
                return true;
            }

            return false;
        }

        public Inventor.Point[] GetStrokes(double chordTol)
        {
            bool isFirst = true;
            List<Inventor.Point> strokes = new List<Inventor.Point>();

            foreach (var seg in Segments)
            {
                // Strokes come from FwGeometryUtils.GetCurveStrokes; joints are written once by
                // skipping each later segment's first point.
                var points = FwGeometryUtils.GetCurveStrokes(seg.Evaluator, chordTol);

                if (seg.Opposed)
                    Array.Reverse(points);

                for (int i = isFirst ? 0 : 1; i < points.Count(); ++i)
                {
                    strokes.Add(points[i]);
                }

                isFirst = false;
            }

            return strokes.ToArray();
        }
    }

    /// <summary>
    /// The ContoursBuilder constructs several contours from all overlapping profiles,
    /// not only for single profile.
    /// </summary>
    public class ContoursBuilder
    {
        public List<Contour> Contours
        {
            get { return m_contours; }
        }

        private List<Contour> m_contours = new List<Contour>();

        public ContoursBuilder(IList<object> curves)
        {
            ContructContours(CreateSegments(curves));
        }

        public Inventor.Point[][] GetContoursStrokes(double chordTol)
        {
            int contoursCount = Contours.Count;

            // An empty result returns null, as in Contour2dsBuilder.
            if (contoursCount == 0)
                return null;

            Inventor.Point[][] cntrs = new Inventor.Point[contoursCount][];

            for (int i = 0; i < contoursCount; ++i)
            {
                cntrs[i] = Contours[i].GetStrokes(chordTol);
            }

            return cntrs;
        }

        private List<CurveSegment> CreateSegments(IList<object> curves)
        {
            List<CurveSegment> segments = new List<CurveSegment>();

            foreach (var cur in curves)
            {
                Inventor.CurveEvaluator evaluator = FwGeometryUtils.GetCurveEvaluator(cur);

                if (evaluator != null)
                {
                    double[] start;
                    double[] end;

                    FwGeometryUtils.GetEndPoints(evaluator, out start, out end);

                    CurveSegment segment = new CurveSegment();
                    segment.Evaluator = evaluator;
                    segment.Start = start;
                    segment.End = end;
                    segments.Add(segment);
                }
            }

            return segments;
        }

        /// <summary>
        /// Uses the same chaining and in-loop removal as Contour2dsBuilder.ContructContours, over
        /// CurveSegment objects.
        /// </summary>
        private void ContructContours(List<CurveSegment> segments)
        {
            bool newContour = true;

            while (segments.Count > 0)
            {
                if (newContour)
                {
                    Contours.Add(new Contour());
                }

                newContour = true;

                foreach (CurveSegment curve2dSegment in segments)
                {
                    if (Contours.Last().AddConnectedSegment(curve2dSegment))
                    {
                        segments.Remove(curve2dSegment);
                        newContour = false;
                        break;
                    }
                }
            }
        }
    }
}
