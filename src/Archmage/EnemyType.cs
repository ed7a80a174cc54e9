/*
 * Lists the kinds of enemy as an enumeration.
 */
namespace Archmage
{
#region EnumTypes

    public enum EnemyType
    {
        Rat,
        Spider,
        Skeleton,
        Goblin,
        Orc,
        CaveTroll
    }
#endregion

}
