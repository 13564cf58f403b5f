/*
 * Reads a named entry of an Inventor NameValueMap as a string, returning an empty string when the
 * entry is null or the lookup raises a COMException.
 */
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    public static class FwEventUtils
    {
        public static string GetContextString(this NameValueMap context, string name)
        {
            string value = string.Empty;

            try
            {
                var tempValue = context.get_Value(name);
                value = tempValue != null ? (string)tempValue : value.ToString();
            }
            catch (System.Runtime.InteropServices.COMException)
            {
            }

            return value;
        }
    }
}
