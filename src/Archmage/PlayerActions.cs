/*
 * Enumerates the actions a player can choose, including moving by compass direction.
 */
namespace Archmage
{
    public enum PlayerActions
    {
        Continue,
        Open,
        Fight,
        Search,
        Climb,
        Swim,
        Leave,
        Jump,
        Back,
        Drink,
        North,
        South,
        East,
        West,
        Run,
    }
}
