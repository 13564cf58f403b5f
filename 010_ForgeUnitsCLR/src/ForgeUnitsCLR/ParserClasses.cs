/*
 * Declares a callback type that maps an identifier string to a string.
 */
namespace ForgeUnitsCLR
{
    public delegate string ResolveVariable(string identifier);
}
