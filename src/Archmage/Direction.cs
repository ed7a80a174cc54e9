/*
 * Names the four compass directions as an enumeration.
 */
namespace Archmage
{
    public enum Direction
    {
        North,
        South,
        East,
        West
    }
}
