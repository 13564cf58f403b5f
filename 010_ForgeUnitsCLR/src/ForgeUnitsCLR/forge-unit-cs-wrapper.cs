/*
 * Defines three option enums; the first member of each has value zero, so it is the default.
 */
namespace ForgeUnitsCLR
{
    public enum UnitSystem
    {
        Metric,
        Imperial
    }

    public enum Placement
    {
        Prefix,
        Suffix
    }

    public enum SchemaFormat
    {
        PropertySet,
        ForgeDataSchema_2_0_0
    }
}
