/*
 * Three choices with no explicit values, so they number 0 to 2.
 */
namespace IconExtractor
{
    public enum IconTypes
    {
        AssociatedIcon,
        ContainedIcons,
        AllContainedIcons
    }
}
