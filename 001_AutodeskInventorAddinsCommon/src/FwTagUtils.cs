/*
 * Stores and reads string tags on any Inventor object that exposes AttributeSets, addressed by an
 * attribute-set name and an attribute name. AddTag creates the set and attribute as needed, and
 * replaces an existing attribute of that name whose type or value differs. GetTag and
 * IsTaggedEntity only read. Every public method binds late through dynamic, catches exceptions,
 * and reports failure as false.
 */
using System;

namespace Autodesk.InventorAddins.Common
{
    public static class FwTagUtils
    {
        public static bool AddTag(dynamic entity, string attsetName, string attname, string value)
        {
            try
            {
                // Any failure, including an entity with no AttributeSets member, lands in the
                // catch block and returns false.
                var invAttSet = GetOrAddAttributeSet(entity.AttributeSets, attsetName);
                var invAtt = GetOrAddAtribute(invAttSet, attname, value);
                return (invAtt != null);
            }
            catch (Exception) { }
            return false;
        }

        public static bool GetTag(dynamic entity, string attsetName, string attname, out string value)
        {
            value = null;
            try
            {
                Inventor.AttributeSets invAttSets = entity.AttributeSets;
                // A missing set, a missing attribute, or a non-string value each return false,
                // with value left null.
                if (!invAttSets.NameIsUsed[attsetName])
                    return false;
                var invAttSet = invAttSets[attsetName];
                if(!invAttSet.NameIsUsed[attname])
                    return false;
                var invAtt = invAttSet[attname];
                if (invAtt.ValueType != Inventor.ValueTypeEnum.kStringType)
                    return false;
                value = (string)invAtt.Value;
                return true;
            }
            catch (Exception) { }
            return false;
        }

        public static bool IsTaggedEntity(dynamic entity, string attsetName, string attname, string value)
        {
            string val;
            // Matches only when the tag exists as a string attribute whose text equals value.
            return (GetTag(entity, attsetName, attname, out val) && val == value);
        }

        // unexposed method
        private static Inventor.AttributeSet GetOrAddAttributeSet(Inventor.AttributeSets invAttSets, string attsetName)
        {
            if (invAttSets.NameIsUsed[attsetName])
                return invAttSets[attsetName];
            return invAttSets.Add(attsetName);
        }
        private static Inventor.Attribute GetOrAddAtribute(Inventor.AttributeSet invAttset, string attName, string attValue)
        {
            // An existing attribute is kept only when it already holds the same string. Otherwise
            // it is deleted and added again rather than changed in place, so the result is always
            // a string-typed attribute.
            if (invAttset.NameIsUsed[attName])
            {
                Inventor.Attribute invAtt = invAttset[attName];
                if (invAtt.ValueType == Inventor.ValueTypeEnum.kStringType && (string)invAtt.Value == attValue)
                    return invAtt;
                invAtt.Delete();
            }
            return invAttset.Add(attName, Inventor.ValueTypeEnum.kStringType, attValue);
        }
    }
}
