/*
 * Walks a cursor over the dungeon grid while cards are laid out. Dungeon places a card at the
 * tunneller's spot with SetPosition and then calls MoveForward, so each card lands one step past
 * the last. CheckForT decides when a path splits, ChoosePath turns the tunneller, and
 * OppositeFacing gives the heading of the branch it spawns. y grows to the south and x to the
 * east.
 */
using System;
using Defiance;
namespace Archmage
{
    // handles laying out the dungeon
    public class Tunneller
    {
        public Direction facing; // which way is it facing?
        public int x,y; // current location
        public string name;
        /// <summary>
        /// Split threshold; it starts at -10 and rises by 10 after each check that does not split.
        /// </summary>
        public int timeSinceT = -10;
        /// <summary>
        /// Shared by all tunnellers and never reset, so names keep counting up across dungeons: T1,
        /// T2 and so on.
        /// </summary>
        public static int id = 0;

        public Tunneller(int _x, int _y, Direction _facing)
        {
            x = _x;
            y = _y;
            facing = _facing;
            id++;
            name = "T" + id;
        }

        // sets the card to the current position
        public void SetPosition(Card c)
        {
            c.x = x;
            c.y = y;
        }

        // moves one space forward
        public void MoveForward()
        {
            // South adds 1 to y and North subtracts 1, matching Dungeon.MoveForward.
            int dX = 0;
            int dY = 0;
            if (facing == Direction.South) dY = 1;
            if (facing == Direction.North) dY = -1;
            if (facing == Direction.East) dX = 1;
            if (facing == Direction.West) dX = -1;
            this.x += dX;
            this.y += dY;
        }

        // check to see if we will split
        public bool CheckForT()
        {
            // After a reset the threshold runs -10, 0, 10, 20 and upward, so the longer a path
            // goes without a split the likelier the next one; a split sets it back to -10.
            if (utility.RandomRange(0, 99) < timeSinceT)
            {
                timeSinceT = -10;
                return true;
            }
            else
            {
                timeSinceT += 10;
                return false;
            }
        }

        // randomly choose one of two options
        public void ChoosePath(Direction f1, Direction f2)
        {
            // Random(1) == 1 keeps f1; any other result gives f2.
            if (utility.Random(1) == 1)
            {
                this.facing = f1;  
            }
            else
            {
                this.facing = f2;
            }
        }

        // randomly set the facing
        public void RandomFacing()
        {
            // Rolls 0 to 3 map to East, North, South and West; any other result leaves the facing
            // unchanged.
            int r = utility.Random(3);
            if (r == 0) this.facing = Direction.East;
            if (r == 1) this.facing = Direction.North;
            if (r == 2) this.facing = Direction.South;
            if (r == 3) this.facing = Direction.West;
        }

        public Direction OppositeFacing()
        {
            if (this.facing == Direction.South) return Direction.North;
            if (facing == Direction.North) return Direction.South;
            if (facing == Direction.East) return Direction.West;
            if (facing == Direction.West) return Direction.East;
            // Fallback for a facing not covered above.
            return Direction.South;
        }
    }
}
