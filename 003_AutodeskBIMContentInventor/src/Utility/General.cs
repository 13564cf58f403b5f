/*
 * Provides 3D transform math. CaTriad holds three axis vectors read as the columns of a 3×3 basis.
 * CaMatrix stores a 4×4 homogeneous transform as 16 row-major doubles: the first three columns are
 * the axes and the fourth column is the translation. CaPoints is a point list that a matrix
 * transforms in place. Triads and matrices exchange axes through Triad, GetAxis and SetAxis, and
 * matrix products compose so that (A * B) * p equals A * (B * p). CaMatrix setters rewrite
 * selected cell groups through small private helpers, so whether rotation, translation and the
 * bottom row survive depends on which setter is called.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.BIMContent.Inventor.Utility
{
    [Serializable]
    public class CaPoints : List<CaPoint>
    {
        public CaPoints() { }
        public CaPoints( IEnumerable<CaPoint> collection )
          : base( collection ) { }
        public CaPoints( int capacity )
          : base( capacity ) {}
        /// <summary>
        /// Multiplies each point by the matrix and writes it back into the same list, which is then
        /// returned, so the caller's list is changed rather than copied. An identity matrix returns
        /// the list untouched. Points go through the homogeneous point product, so translation
        /// applies.
        /// </summary>
        public static CaPoints operator *( CaPoints pts, CaMatrix m )
        { if ( m.Identity ) return pts;
          for ( int i = 0; i < pts.Count; ++i )
            pts[i] = m * pts[i];
          return pts;
        }
    }

    [Serializable]
    public class CaTriad
    {
        /// <summary>
        /// The axes i, j and k are the columns of a 3×3 matrix. Constructors that omit the j or k
        /// axis fill it with (0,1,0) or (0,0,1).
        /// </summary>
        public CaTriad()
        {
            m_i = new CaVector( 1.0 );
            m_j = new CaVector( 0.0, 1.0 );
            m_k = new CaVector( 0.0, 0.0, 1.0 );
        }
        public CaTriad( double x )
        {
            m_i = new CaVector( x );
            m_j = new CaVector( 0.0, 1.0 );
            m_k = new CaVector( 0.0, 0.0, 1.0 );
        }
        public CaTriad( double x, double y )
        {
            m_i = new CaVector( x );
            m_j = new CaVector( 0.0, y );
            m_k = new CaVector( 0.0, 0.0, 1.0 );
        }
        public CaTriad( double x, double y, double z )
        {
            m_i = new CaVector( x );
            m_j = new CaVector( 0.0, y );
            m_k = new CaVector( 0.0, 0.0, z );
        }
        public CaTriad( CaVector i )
        {
            m_i = new CaVector( i );
            m_j = new CaVector( 0.0, 1.0 );
            m_k = new CaVector( 0.0, 0.0, 1.0);
        }
        public CaTriad( CaVector i, CaVector j )
        {
            m_i = new CaVector( i );
            m_j = new CaVector( j );
            m_k = new CaVector( 0.0, 0.0, 1.0 );
        }
        public CaTriad( CaVector i, CaVector j, CaVector k )
        {
            m_i = new CaVector( i );
            m_j = new CaVector( j );
            m_k = new CaVector( k );
        }
        public CaTriad( CaTriad rhs )
        {
            m_i = new CaVector( rhs.m_i );
            m_j = new CaVector( rhs.m_j );
            m_k = new CaVector( rhs.m_k );
        }
        /// <summary>
        /// Returns and stores the field's vector object itself, so editing the returned vector
        /// changes this triad; the same holds for Y and Z.
        /// </summary>
        public CaVector X
        {
            get { return m_i; }
            set { m_i = value; }
        }
        public CaVector Y
        {
            get { return m_j; }
            set { m_j = value; }
        }
        public CaVector Z
        {
            get { return m_k; }
            set { m_k = value; }
        }
        /// <summary>
        /// Indices 0, 1 and 2 give the i, j and k axes by reference; any other index returns null
        /// rather than throwing.
        /// </summary>
        public CaVector this[int index]
        {
            get
            { switch ( index )
                { case 0: return m_i;
                  case 1: return m_j;
                  case 2: return m_k;
                  default: return null; }
            }
        }
        /// <summary>
        /// Treats the axes as columns and swaps rows with columns in place. All nine values are
        /// read into a first, because assigning m_i before reading m_j and m_k would feed
        /// already-changed components into the later rows. For a pure rotation the transpose is the
        /// inverse rotation.
        /// </summary>
        public void Transpose()
        {
            double[] a = { m_i.X, m_j.X, m_k.X, m_i.Y, m_j.Y, m_k.Y,
                		   m_i.Z, m_j.Z, m_k.Z };
            m_i.Assign( a[0], a[1], a[2] );
            m_j.Assign( a[3], a[4], a[5] );
            m_k.Assign( a[6], a[7], a[8] );
        }
        public CaTriad GetTransposed()
        {
            var t = new CaTriad( this );
            t.Transpose();
            return t;
        }
        /// <summary>
        /// Matrix product with axes as columns: each axis of the result is l applied to the
        /// matching axis of r. So (l * r) * v equals l * (r * v), and r acts first.
        /// </summary>
        public static CaTriad operator *( CaTriad l, CaTriad r )
        { CaTriad t = new CaTriad();
          t.m_i.X = l.m_i.X * r.m_i.X + l.m_j.X * r.m_i.Y + l.m_k.X * r.m_i.Z;
          t.m_i.Y = l.m_i.Y * r.m_i.X + l.m_j.Y * r.m_i.Y + l.m_k.Y * r.m_i.Z;
          t.m_i.Z = l.m_i.Z * r.m_i.X + l.m_j.Z * r.m_i.Y + l.m_k.Z * r.m_i.Z;
          t.m_j.X = l.m_i.X * r.m_j.X + l.m_j.X * r.m_j.Y + l.m_k.X * r.m_j.Z;
          t.m_j.Y = l.m_i.Y * r.m_j.X + l.m_j.Y * r.m_j.Y + l.m_k.Y * r.m_j.Z;
          t.m_j.Z = l.m_i.Z * r.m_j.X + l.m_j.Z * r.m_j.Y + l.m_k.Z * r.m_j.Z;
          t.m_k.X = l.m_i.X * r.m_k.X + l.m_j.X * r.m_k.Y + l.m_k.X * r.m_k.Z;
          t.m_k.Y = l.m_i.Y * r.m_k.X + l.m_j.Y * r.m_k.Y + l.m_k.Y * r.m_k.Z;
          t.m_k.Z = l.m_i.Z * r.m_k.X + l.m_j.Z * r.m_k.Y + l.m_k.Z * r.m_k.Z;
          return t;
        }
        /// <summary>
        /// Returns x·i + y·j + z·k, using the point's coordinates as weights on the axes. Example:
        /// with i=(0,1,0), j=(−1,0,0) and k=(0,0,1), the point (1,0,0) maps to (0,1,0), a quarter
        /// turn about Z.
        /// </summary>
        public static CaPoint operator *( CaTriad r, CaPoint p )
        { return new CaPoint(
                      r.m_i.X * p.X + r.m_j.X * p.Y + r.m_k.X * p.Z,
                      r.m_i.Y * p.X + r.m_j.Y * p.Y + r.m_k.Y * p.Z,
                      r.m_i.Z * p.X + r.m_j.Z * p.Y + r.m_k.Z * p.Z );
        }
        /// <summary>
        /// Uses the same weighting as the point overload; a triad has no translation, so points and
        /// vectors transform alike.
        /// </summary>
        public static CaVector operator *( CaTriad r, CaVector v )
        { return new CaVector(
                      r.m_i.X * v.X + r.m_j.X * v.Y + r.m_k.X * v.Z,
                      r.m_i.Y * v.X + r.m_j.Y * v.Y + r.m_k.Y * v.Z,
                      r.m_i.Z * v.X + r.m_j.Z * v.Y + r.m_k.Z * v.Z );
        }
        private CaVector m_i;
        private CaVector m_j;
        private CaVector m_k;
    }

    /// <summary>
    /// Cell (i,j) is stored at index i*4+j. Indices 0–2, 4–6 and 8–10 hold the 3×3 part whose
    /// columns are the axes, 3, 7 and 11 hold the translation, and 12–15 hold the bottom row, which
    /// is 0,0,0,1 for affine transforms.
    /// </summary>
    [Serializable]
    public class CaMatrix : IDisposable
    {
        /// <summary>
        /// Starts as identity, with ones at the diagonal indices 0, 5, 10 and 15.
        /// </summary>
        public CaMatrix()
        {
            m_Array = new double[16];
            m_Array[0] =
            m_Array[5] = m_Array[10] = m_Array[15] = 1.0;
        }
        public CaMatrix( CaMatrix rhs )
        {
            m_Array = new double[16];
            rhs.m_Array.CopyTo( m_Array, 0 );
        }
        /// <summary>
        /// Exposes the backing array itself. Setting it swaps the array without a length check, yet
        /// all cell indexing assumes 16 elements.
        /// </summary>
        public double[] Buffer
        {
            get { return m_Array; }
            set { m_Array = value; }
        }
        /// <summary>
        /// Drops the array; any later cell access on this matrix throws NullReferenceException.
        /// </summary>
        public void Dispose()
        { m_Array = null;
        }
        /// <summary>
        /// Builds a rotation by angle, in radians as passed to Math.Sin and Math.Cos, about the
        /// line through pt along vector. The result is T(pt) · R · T(−pt): points move so pt sits
        /// at the origin, rotate, then move back. Whatever the matrix held before is discarded.
        /// </summary>
        public void Make( CaPoint pt, CaVector vector, double angle )
        {
            // Setting Identity resets the matrix, so the Translate below yields a pure translation
            // by −pt.
            Identity = true;
            CaMatrix rot = new CaMatrix();
            CaMatrix t2 = new CaMatrix();
            CaVector v = new CaVector( pt.X, pt.Y, pt.Z );
            Translate( -v );
            t2.Translate( v );
            CaVector r = new CaVector( vector );
            r.Normalize();
            double a = angle;
            // A zero axis leaves no usable direction. Angle 0 gives a sine of 0 and a cosine of 1,
            // so rot stays the identity.
            if ( (CaDoubleTrait.IsZero( r[0] ))
                && (CaDoubleTrait.IsZero( r[1] ))
                && (CaDoubleTrait.IsZero( r[2] )) )
                a = 0.0;
            double version, sine;
            sine = System.Math.Sin( a );
            version = System.Math.Cos( a );
            double vers;
            vers = 1.0 - version;
            // Here version holds the cosine and vers holds 1 − cos. The diagonal is r²·vers + cos
            // for each axis. Each symmetric off-diagonal pair shares r_a·r_b·vers and differs by
            // ±r_c·sine, with the signs putting the sine term on opposite sides of the diagonal.
            rot.SetCell( 0, 0, vers * r.X * r.X + version );
            rot.SetCell( 1, 1, vers * r.Y * r.Y + version );
            rot.SetCell( 2, 2, vers * r.Z * r.Z + version );
            double temp1, temp2;
            temp1 = r.X * r.Y * vers;
            temp2 = r.Z * sine;
            rot.SetCell( 0, 1, temp1 + temp2 );
            rot.SetCell( 1, 0, temp1 - temp2 );
            temp1 = r.X * r.Z * vers;
            temp2 = r.Y * sine;
            rot.SetCell( 0, 2, temp1 - temp2 );
            rot.SetCell( 2, 0, temp1 + temp2 );
            temp1 = r.Y * r.Z * vers;
            temp2 = r.X * sine;
            rot.SetCell( 1, 2, temp1 + temp2 );
            rot.SetCell( 2, 1, temp1 - temp2 );
            // rot * this applies the shift to the origin first and then the rotation; t2 * m then
            // shifts back. Copying into m_Array keeps the same array object, so references taken
            // through Buffer see the result.
            CaMatrix m = rot * this;
            m = t2 * m;
            m.m_Array.CopyTo( m_Array, 0 );
        }
        /// <summary>
        /// Builds the transform that turns direction vectorFrom into vectorTo about ptFrom and then
        /// moves ptFrom onto ptTo. Parallel vectors pointing the same way give only the
        /// translation. Opposite vectors get a half turn about a perpendicular axis.
        /// </summary>
        public void Make( CaPoint ptFrom, CaVector vectorFrom
                       , CaPoint ptTo, CaVector vectorTo )
        {
            Identity = true;
            CaVector vF = new CaVector( vectorFrom );
            CaVector vT = new CaVector( vectorTo );
            vF.Normalize();
            vT.Normalize();
            // a is the cosine of the angle between the unit vectors. A zero axis means the vectors
            // are parallel, and the sign of a separates same from opposite direction.
            double a = vF * vT;
            CaVector axis = vF ^ vT;
            axis.Normalize();
            if ( CaDoubleTrait.IsZero( axis.X )
              && CaDoubleTrait.IsZero( axis.Y )
              && CaDoubleTrait.IsZero( axis.Z ) )
            { if ( a <= 0.0 )
              { CaVector r = new CaVector();
                // Picks a vector perpendicular to vF, dividing by a component larger than 0.5 in
                // size so the division stays well away from zero. For vF=(1,0,0) the first branch
                // gives r=(0,1,0), whose dot product with vF is 0. In the last branch, a unit vF
                // with X and Y at most 0.5 in size has |Z| of at least about 0.707.
                if ( System.Math.Abs( vF.X ) > 0.5 )
                { r.X = -vF.Y / vF.X; r.Y = 1.0; r.Z = 0.0; }
                else if ( System.Math.Abs( vF.Y ) > 0.5 )
                { r.Y = -vF.Z / vF.Y; r.Z = 1.0; r.X = 0.0; }
                else
                { r.Z = -vF.X / vF.Z; r.X = 1.0; r.Y = 0.0; }
                Make( ptFrom, r, System.Math.PI );
              }
            }
            else
            { double angle = System.Math.Acos( a );
              Make( ptFrom, axis, angle );
              // The vector product ignores the translation column, so the pivot at ptFrom does not
              // disturb this direction test.
              CaVector out_vect = this * vF;
              if ( !CaDoubleTrait.IsZero( out_vect.X - vT.X )
                || !CaDoubleTrait.IsZero( out_vect.Y - vT.Y )
                || !CaDoubleTrait.IsZero( out_vect.Z - vT.Z ) )
                 Make( ptFrom, axis, -angle );
            }
            // trans * this applies the rotation about ptFrom first and then the shift by ptTo −
            // ptFrom.
            CaVector diff = ptTo - ptFrom;
            CaMatrix trans = new CaMatrix();
            trans.Translate( diff );
            trans *= this;
            trans.m_Array.CopyTo( m_Array, 0 );
        }
        /// <summary>
        /// Sets the 3×3 part from the angles that the projections of vector onto the XY, YZ and XZ
        /// planes make with the X, Z and Y axes, then places point as the translation. The dot
        /// products are the cosines of those angles. The values named ...cosine actually hold
        /// sqrt(1 − dot²), the matching non-negative sines.
        /// </summary>
        public void Make( CaPoint point, CaVector vector )
        {
            CaVector xaxis = new CaVector( 1.0 );
            CaVector yaxis = new CaVector( 0.0, 1.0 );
            CaVector zaxis = new CaVector( 0.0, 0.0, 1.0 );
            CaVector xyplane = new CaVector( vector.X, vector.Y );
            CaVector yzplane = new CaVector( 0.0, vector.Y, vector.Z );
            CaVector xzplane = new CaVector( vector.X, 0.0, vector.Z );
            xyplane.Normalize();
            yzplane.Normalize();
            xzplane.Normalize();
            double yzdot = yaxis * yzplane;
            double xzdot = zaxis * xzplane;
            double xydot = xaxis * xyplane;
            double xycosine = System.Math.Sqrt( 1.0 - ( xydot * xydot ));
            double xzcosine = System.Math.Sqrt( 1.0 - ( xzdot * xzdot ));
            double yzcosine = System.Math.Sqrt( 1.0 - ( yzdot * yzdot ));
            // The reset comes after the dot products. Only the bottom row keeps identity values,
            // because all nine 3×3 cells are overwritten next and the translation is set last.
            Identity = true;
            m_Array[0] = xzdot * xydot;
            m_Array[1] = yzcosine * xzcosine * xydot - yzdot * xycosine;
            m_Array[2] = yzcosine * xycosine + yzdot * xzdot * xydot;
            m_Array[4] = xzdot * xycosine;
            m_Array[5] = yzdot * xydot + yzcosine * xzcosine * xycosine;
            m_Array[6] = - yzcosine * xydot + yzdot * xzcosine * xycosine;
            m_Array[8] = - xzcosine;
            m_Array[9] = yzcosine * xzdot;
            m_Array[10] = yzdot * xzdot;
            SetTranslation( point );
        }
        /// <summary>
        /// Storage is row-major: (i, j) maps to i*4 + j, so (1, 3) is index 7, the Y translation.
        /// </summary>
        public void SetCell( int i, int j, double value )
        { m_Array[ i * 4 + j ] = value;
        }
        public double GetCell( int i, int j )
        { return m_Array[ i * 4 + j ];
        }
        /// <summary>
        /// Gives raw access to the 16 cells in storage order, with no range check beyond the
        /// array's own.
        /// </summary>
        public double this[ int index ]
        { get { return m_Array[index];}
          set { m_Array[index] = value; }
        }
        /// <summary>
        /// Reads true when the translation is zero and every other cell matches the identity within
        /// the IsZero tolerance. The setter ignores the assigned value: any assignment, true or
        /// false, calls Scale(1), which rewrites the whole matrix to identity.
        /// </summary>
        public bool Identity
        { get { return ( CaDoubleTrait.IsZero( m_Array[3] )
                && CaDoubleTrait.IsZero( m_Array[7] )
                && CaDoubleTrait.IsZero( m_Array[11] )
                && IsTranslation() );
              }
          set { Scale( 1 ); }
        }
        /// <summary>
        /// Writes column i, so X, Y and Z land at i, i+4 and i+8; with i = 3 this writes the
        /// translation.
        /// </summary>
        public void SetAxis( int i, CaVector r )
        {
            m_Array[i] = r.X;
            m_Array[i + 4] = r.Y;
            m_Array[i + 8] = r.Z;
        }
        public CaVector GetAxis( int i )
        { return new CaVector( m_Array[i]
                             , m_Array[i + 4]
                             , m_Array[i + 8] );
        }
        /// <summary>
        /// Reads the translation column. Setting Origin also resets the 3×3 part to identity and
        /// the bottom row to 0,0,0,1, so any rotation or scale is lost. SetTranslation and
        /// TranslateTo move the matrix while keeping them.
        /// </summary>
        public CaPoint Origin
        {
            get
            { return new CaPoint( m_Array[3]
                                , m_Array[7]
                                , m_Array[11] ); }
            set
            {
                SetScale( 1.0 );
                Skewp();
                Trans( value );
                Homog();
            }
        }
        /// <summary>
        /// The getter returns new vectors built from columns 0–2. The setter writes those columns,
        /// clears the translation and resets the bottom row, so a Triad assignment must come before
        /// placing the origin.
        /// </summary>
        public CaTriad Triad
        {
            get
            { return new CaTriad( GetAxis( 0 )
                                , GetAxis( 1 )
                                , GetAxis( 2 )); }
            set
            { SetTriad( value );
              Trans();
              Homog();
            }
        }
        private void SetCoordSystem( CaPoint p, CaTriad t )
        {
            SetTriad( t );
            Trans( p );
            Homog();
        }
        /// <summary>
        /// Builds a new transposed array and swaps it in, so an array obtained earlier from Buffer
        /// no longer follows this matrix.
        /// </summary>
        public void Transpose()
        { double[] a = { m_Array[0], m_Array[4], m_Array[8], m_Array[12]
                       , m_Array[1], m_Array[5], m_Array[9], m_Array[13]
                       , m_Array[2], m_Array[6], m_Array[10], m_Array[14]
                       , m_Array[3], m_Array[7], m_Array[11], m_Array[15] };
          m_Array = a;
        }
        public CaMatrix GetTransposedMatrix()
        { var t = new CaMatrix( this );
          t.Transpose();
          return t;
        }
        /// <summary>
        /// Premultiplies by the triad: the 3×3 part becomes triad * Triad, and the translation
        /// column is rotated by the triad as well. The effect is the whole transform followed by a
        /// rotation about the world origin; the bottom row is untouched.
        /// </summary>
        public void Rotate( CaTriad triad )
        { SetTriad( triad * Triad );
          Trans( triad * GetAxis( 3 ) );
        }
        public void SetTranslation( CaPoint pt )
        { Trans( pt );
        }
        /// <summary>
        /// Adds vector to the current translation, while SetTranslation and TranslateTo set it
        /// absolutely. None of the three touches the 3×3 part.
        /// </summary>
        public void Translate( CaVector vector )
        { Trans( Origin + vector );
        }
        public void TranslateTo(CaPoint p)
        { Trans( p );
        }
        /// <summary>
        /// Rewrites the matrix as a pure uniform scale: diagonal s, no rotation or translation, and
        /// a bottom row of 0,0,0,1. Scale(1) is therefore the identity reset used by the Identity
        /// setter.
        /// </summary>
        public void Scale( double s )
        { SetScale( s );
          Skewp();
          Trans();
          Homog();
        }
        public void Scale( CaTriple t )
        { SetScale( t );
          Skewp();
          Trans();
          Homog();
        }
        /// <summary>
        /// Computes this * rhs, so rhs acts on points before the existing transform; TransformBy is
        /// the reverse, with rhs acting after. Both replace m_Array with the product's new array.
        /// </summary>
        public void Transform( CaMatrix rhs )
        { CaMatrix t = this* rhs;
          m_Array = t.Buffer;
        }
        public void TransformBy( CaMatrix rhs )
        {
            CaMatrix t = rhs * this;
            m_Array = t.Buffer;
        }
        /// <summary>
        /// Fills mtxAdjoint with the adjugate built from 2×2 minors; mtxAdjoint must already hold a
        /// 16-element array. pa[0..5] come from rows 2 and 3, and pa[6..11] from rows 0 and 1. The
        /// determinant is expanded along row 0 against the adjugate's column 0. A determinant
        /// within the IsZero tolerance is returned as exactly 0, which Invert treats as singular;
        /// mtxAdjoint is filled either way.
        /// </summary>
        public double GetAdjoint( CaMatrix mtxAdjoint )
        {
            double[] pa = new double[12];

            pa[0] = m_Array[10] * m_Array[15] - m_Array[11] * m_Array[14];
            pa[1] = m_Array[9] * m_Array[15] - m_Array[11] * m_Array[13];
            pa[2] = m_Array[9] * m_Array[14] - m_Array[10] * m_Array[13];
            pa[3] = m_Array[8] * m_Array[15] - m_Array[11] * m_Array[12];
            pa[4] = m_Array[8] * m_Array[14] - m_Array[10] * m_Array[12];
            pa[5] = m_Array[8] * m_Array[13] - m_Array[9] * m_Array[12];

            mtxAdjoint.m_Array[0] = m_Array[5] * pa[0] - m_Array[6] * pa[1] + m_Array[7] * pa[2];
            mtxAdjoint.m_Array[4] = m_Array[6] * pa[3] - m_Array[4] * pa[0] - m_Array[7] * pa[4];
            mtxAdjoint.m_Array[8] = m_Array[4] * pa[1] - m_Array[5] * pa[3] + m_Array[7] * pa[5];
            mtxAdjoint.m_Array[12] = m_Array[5] * pa[4] - m_Array[4] * pa[2] - m_Array[6] * pa[5];

            mtxAdjoint.m_Array[1] = m_Array[2] * pa[1] - m_Array[1] * pa[0] - m_Array[3] * pa[2];
            mtxAdjoint.m_Array[5] = m_Array[0] * pa[0] - m_Array[2] * pa[3] + m_Array[3] * pa[4];
            mtxAdjoint.m_Array[9] = m_Array[1] * pa[3] - m_Array[0] * pa[1] - m_Array[3] * pa[5];
            mtxAdjoint.m_Array[13] = m_Array[0] * pa[2] - m_Array[1] * pa[4] + m_Array[2] * pa[5];

            pa[6] = m_Array[2] * m_Array[7] - m_Array[3] * m_Array[6];
            pa[7] = m_Array[1] * m_Array[7] - m_Array[3] * m_Array[5];
            pa[8] = m_Array[1] * m_Array[6] - m_Array[2] * m_Array[5];
            pa[9] = m_Array[0] * m_Array[7] - m_Array[3] * m_Array[4];
            pa[10] = m_Array[0] * m_Array[6] - m_Array[2] * m_Array[4];
            pa[11] = m_Array[0] * m_Array[5] - m_Array[1] * m_Array[4];

            mtxAdjoint.m_Array[2] = m_Array[13] * pa[6] - m_Array[14] * pa[7] + m_Array[15] * pa[8];
            mtxAdjoint.m_Array[6] = m_Array[14] * pa[9] - m_Array[12] * pa[6] - m_Array[15] * pa[10];
            mtxAdjoint.m_Array[10] = m_Array[12] * pa[7] - m_Array[13] * pa[9] + m_Array[15] * pa[11];
            mtxAdjoint.m_Array[14] = m_Array[13] * pa[10] - m_Array[12] * pa[8] - m_Array[14] * pa[11];

            mtxAdjoint.m_Array[3] = m_Array[10] * pa[7] - m_Array[9] * pa[6] - m_Array[11] * pa[8];
            mtxAdjoint.m_Array[7] = m_Array[8] * pa[6] - m_Array[10] * pa[9] + m_Array[11] * pa[10];
            mtxAdjoint.m_Array[11] = m_Array[9] * pa[9] - m_Array[8] * pa[7] - m_Array[11] * pa[11];
            mtxAdjoint.m_Array[15] = m_Array[8] * pa[8] - m_Array[9] * pa[10] + m_Array[10] * pa[11];

            double det
                 = m_Array[0] * mtxAdjoint.m_Array[0]
                 + m_Array[1] * mtxAdjoint.m_Array[4]
                 + m_Array[2] * mtxAdjoint.m_Array[8]
                 + m_Array[3] * mtxAdjoint.m_Array[12];

            if ( !CaDoubleTrait.IsZero( det ))
             return det;

            return 0;
        }
        /// <summary>
        /// Inverts in place as adjugate / det and returns the determinant, or 0.0 when singular. If
        /// the determinant reads as zero, every cell is multiplied by 100000 and the inversion is
        /// retried; a 4×4 determinant then grows by 100000⁴ = 10²⁰. The inverse of 100000·M is M⁻¹
        /// / 100000, so the result is multiplied by 100000 again. If the retry also fails, the
        /// cells stay multiplied by 100000. After a successful retry, the returned value is the
        /// scaled matrix's determinant.
        /// </summary>
        public double Invert()
        {
            bool b = false;
            CaMatrix inv = new CaMatrix();
            double d = this.GetAdjoint( inv );

            if ( d.Equals( 0.0 ))
            {  b = true;
               for ( int i = 0; i < m_Array.Length; i++ )
                 m_Array[i] *= 100000;
               d = GetAdjoint( inv );
               if ( d.Equals( 0.0 ))
                 return 0.0;
            }
            double invD = 1 / d;
            for ( int i = 0; i < m_Array.Length; i++ )
              m_Array[i] = inv.m_Array[i] * invD;
            if ( b )
              for (int i = 0; i < m_Array.Length; i++)
                m_Array[i] *= 100000;

            return d;
        }
        /// <summary>
        /// Inverts a copy and leaves this matrix unchanged. The determinant is discarded, so the
        /// caller gets no signal for a singular input.
        /// </summary>
        public CaMatrix GetInverse()
        { var t = new CaMatrix( this );
          t.Invert();
          return t;
        }
        /// <summary>
        /// Compares cells within the IsZero tolerance, so matrices that compare equal may hold
        /// different values; every matrix therefore shares one hash code.
        /// </summary>
        public override bool Equals( object obj )
        { if ( this == obj )
            return true;
          // The pattern match also fails on null, so null returns false.
          if ( ! (obj is CaMatrix m) )
            return false;
          for ( int i = 0; i < m_Array.Length; i++ )
            if ( !CaDoubleTrait.IsZero( m_Array[i] - m.m_Array[i] ))
              return false;
          return true;
        }
        public override int GetHashCode()
        { int res = 0;
          return res;
        }
        /// <summary>
        /// Computes the full 4×4 product: cell (i, j) is row i of l against column j of r. The
        /// first three terms go through lv * rv, and the fourth is l(i,3)·r(3,j). index restarts at
        /// i*4 for each j and advances with the four reads of l.
        /// </summary>
        public static CaMatrix operator *( CaMatrix l, CaMatrix r )
        { CaMatrix res = new CaMatrix();
          CaVector lv = new CaVector();
          CaVector rv = new CaVector();
          int index = 0;
          for ( int i = 0; i < 4; i++ )
          { for ( int j = 0; j < 4; j++ )
            { index = i << 2;
              lv.Assign( l[index++], l[index++], l[index++] );
              rv.Assign( r[j], r[j + 4], r[j + 8] );
              res.SetCell( i, j, lv * rv + l[index++] * r[j + 12] );
            }
          }
          return res;
        }
        /// <summary>
        /// Applies only the 3×3 part, so translation never moves a vector. w comes from the first
        /// three bottom-row cells; for affine matrices it is 0 and no division happens.
        /// </summary>
        public static CaVector operator *( CaMatrix l, CaVector r )
        { double x = r.X * l.m_Array[0] + r.Y * l.m_Array[1] + r.Z
                                                             * l.m_Array[2];
          double y = r.X * l.m_Array[4] + r.Y * l.m_Array[5] + r.Z
                                                             * l.m_Array[6];
          double z = r.X * l.m_Array[8] + r.Y * l.m_Array[9] + r.Z
                                                            * l.m_Array[10];
          double w = r.X * l.m_Array[12] + r.Y * l.m_Array[13]
                      + r.Z * l.m_Array[14];
          if ( !CaDoubleTrait.IsZero( w ))
            return new CaVector( x/w, y/w, z/w);
          return new CaVector( x, y, z );
        }
        /// <summary>
        /// Computes the same result as l * r; putting the vector first does not make this a
        /// row-vector product.
        /// </summary>
        public static CaVector operator *( CaVector r, CaMatrix l )
        {
            return l * r;
        }
        /// <summary>
        /// Transforms a point homogeneously, including translation, then divides by w. Example:
        /// identity with translation (5,0,0) sends (1,2,3) to x = 1+5 = 6 and w = 1, giving
        /// (6,2,3). A w within tolerance of zero is not inverted and multiplies the coordinates as
        /// it is.
        /// </summary>
        public static CaPoint operator *( CaMatrix l, CaPoint r )
        {
            double x = r.X * l.m_Array[0] + r.Y * l.m_Array[1] + r.Z
                                          * l.m_Array[2] + l.m_Array[3];
            double y = r.X * l.m_Array[4] + r.Y * l.m_Array[5] + r.Z
                                          * l.m_Array[6] + l.m_Array[7];
            double z = r.X * l.m_Array[8] + r.Y * l.m_Array[9] + r.Z
                                          * l.m_Array[10] + l.m_Array[11];
            double w = r.X * l.m_Array[12] + r.Y * l.m_Array[13] + r.Z
                                          * l.m_Array[14] + l.m_Array[15];
            if ( !CaDoubleTrait.IsZero( w ))
                 w = 1 / w;
            return new CaPoint( w * x, w * y, w * z );
        }
        public static CaPoint operator *( CaPoint r, CaMatrix l )
        {
            return l * r;
        }
        /// <summary>
        /// Scales all 16 cells of a copy, the bottom row included. For an affine matrix, a point's
        /// w grows by the same factor and divides it back out, so (2 * M) * p equals M * p, while
        /// vectors come out doubled.
        /// </summary>
        public static CaMatrix operator *( double r, CaMatrix l )
        { CaMatrix I = new CaMatrix( l );
          for ( int i = 0; i < 16; i++ )
            I.m_Array[i] *= r;
          return I;
        }
        public static CaMatrix operator *( CaMatrix l, double r )
        { return r * l;
        }
        /// <summary>
        /// Checks every cell outside the translation column against the identity; Identity adds the
        /// zero-translation test.
        /// </summary>
        private bool IsTranslation()
        { return    CaDoubleTrait.IsZero( m_Array[0] - 1 )
                 && CaDoubleTrait.IsZero( m_Array[1] )
                 && CaDoubleTrait.IsZero( m_Array[2] )
                 && CaDoubleTrait.IsZero( m_Array[4] )
                 && CaDoubleTrait.IsZero( m_Array[5] - 1 )
                 && CaDoubleTrait.IsZero( m_Array[6] )
                 && CaDoubleTrait.IsZero( m_Array[8] )
                 && CaDoubleTrait.IsZero( m_Array[9] )
                 && CaDoubleTrait.IsZero( m_Array[10] - 1 )
                 && CaDoubleTrait.IsZero( m_Array[12] )
                 && CaDoubleTrait.IsZero( m_Array[13] )
                 && CaDoubleTrait.IsZero( m_Array[14] )
                 && CaDoubleTrait.IsZero( m_Array[15] - 1 );
        }
        private void SetScale( double s )
        { m_Array[0] = m_Array[5] = m_Array[10] = s;
        }
        private void SetScale( CaTriple t )
        { m_Array[0] = t[0];
          m_Array[5] = t[1];
          m_Array[10] = t[2];
        }
        /// <summary>
        /// Zeroes the six off-diagonal cells of the 3×3 part.
        /// </summary>
        private void Skewp()
        { m_Array[1] = m_Array[2] =
          m_Array[4] = m_Array[6] =
          m_Array[8] = m_Array[9] = 0;
        }
        private void Trans()
        { m_Array[3] = m_Array[7] = m_Array[11] = 0;
        }
        /// <summary>
        /// Restores the affine bottom row 0,0,0,1.
        /// </summary>
        private void Homog()
        { m_Array[12] = m_Array[13] = m_Array[14] = 0;
          m_Array[15] = 1.0;
        }
        /// <summary>
        /// Writes the three components into the translation cells 3, 7 and 11.
        /// </summary>
        private void Trans( CaTriple t )
        { m_Array[3] = t[0];
          m_Array[7] = t[1];
          m_Array[11] = t[2];
        }
        /// <summary>
        /// Writes the triad's i, j and k axes into columns 0, 1 and 2.
        /// </summary>
        private void SetTriad( CaTriad t )
        { SetAxis( 0, t[0] );
          SetAxis( 1, t[1] );
          SetAxis( 2, t[2] );
        }
        /// <summary>
        /// Buffer hands out this array without copying it. Holders see later in-place writes until
        /// an operation such as Transpose, Transform or TransformBy swaps in a new array.
        /// </summary>
        protected double[] m_Array;
    }
}
