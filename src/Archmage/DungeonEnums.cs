/*
 * Lists the enumerations for dungeon content: terrain kinds and their difficulty, the kinds of map
 * card, trap kinds and room decorators.
 */
using Defiance;
using Archmage.Properties;

namespace Archmage
{
    public enum TerrainType
    {
        NaturalCave,
        Dungeon,
        Underwater,
        Wilderness,
        Forest,
        Ruin
    }
    public enum TerrainDifficulty
    {
        clear,
        hard,
        difficult,
    }
    /// <summary>
    /// Player.Cast reads this value; Knock lowers the skill test only when the current card is a
    /// Door.
    /// </summary>
    public enum CardType
    {
        Room,
        Door,
        Passageway,
        Pitch,
        Pool,
        Gap,
        Attack,
        Ambush,
        Trap,
        TNorthSouth,
        TEastWest,
        Crack,
        SecretDoor,
        Entrance,
        Exit,
    }
    public enum TrapType
    {
        Flame,
        Blades,
        Darts
    }
    public enum DecoratorType
    {
        Nothing,
        Fountain,
        Money,
        Potion,
        Posion
    }
}
