/*
 * Helpers for Inventor objects read through dynamic (late-bound) access. Each reads one property
 * and falls back if the read throws. GetGlobalTransformation uses GetContainningOccurrence to
 * return the occurrence's matrix, or an identity matrix when there is none.
 */
using System;
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    public static class FwAssemblyUtils
    {
        public static object GetNativeObject(dynamic obj)
        {
            // Any exception from the dynamic read returns the object itself, for example when the
            // object has no NativeObject.
            try
            {
                return obj.NativeObject;
            }
            catch
            {
                return obj;
            }
        }

        public static Inventor.ComponentOccurrence GetContainningOccurrence(dynamic obj)
        {
            try
            {
                return obj.ContainingOccurrence;
            }
            catch (Exception)
            {
                return null;
            }
        }


        public static Inventor.Matrix GetGlobalTransformation(dynamic obj)
        {
            Inventor.ComponentOccurrence componentOccurrence = FwAssemblyUtils.GetContainningOccurrence(obj);

            if (componentOccurrence != null)
            {
                return componentOccurrence.Transformation;
            }

            return FwTransientDataUtils.CreateIdentityMatrix();
        }
    }
}
