/*
 * Holds the geometry a Revit connector is attached to: a reference kind, the referenced object's
 * name, and normal, center point and direction vectors. The accessors store and return arrays as
 * they are, so a caller that changes a returned array changes the reference itself.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using System;

namespace Autodesk.BIMContent.Inventor.API.Revit
{
    internal class ConnectorReference : IConnectorReference
    {
        public ReferenceType Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }

        public string ReferenceObject
        {
            get
            {
                return referenceObject;
            }

            set
            {
                referenceObject = value;
            }
        }

        public double[] Normal
        {
            get
            {
                return normal;
            }

            set
            {
                normal = value;
            }
        }

        public double[] CenterPoint
        {
            get
            {
                return centerPoint;
            }

            set
            {
                centerPoint = value;
            }
        }

        public double[] Direction
        {
            get
            {
                return direction;
            }
            set
            {
                direction = value;
            }
        }

        ReferenceType type;
        string referenceObject;
        /// <summary>
        /// Each vector starts as three zeros; the setters do not check length, so an assigned array
        /// of another size is kept unchanged.
        /// </summary>
        double[] normal = new double[3];
        double[] centerPoint = new double[3];
        double[] direction = new double[3];

    }
}
