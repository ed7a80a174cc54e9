/*
 * Turns an EnemyType into combat numbers: the constructor sets a display name, an attack bonus and
 * how many damage rolls the enemy makes, and the two methods roll an attack total and a damage
 * total from them.
 */
using Defiance;

namespace Archmage
{
    public class Enemy
    {
        public string name;
        public int attack;
        /// <summary>
        /// Every enemy makes one damage roll unless the constructor changes it; only the Cave Troll
        /// does, to 2.
        /// </summary>
        public int damageRolls = 1;
        public Enemy(EnemyType type)
        {
            // A type not listed here keeps a null name and attack 0.
            if (type == EnemyType.CaveTroll)
            {
                name = "Cave Troll";
                damageRolls = 2;
                attack = 8;
            }
            if (type == EnemyType.Goblin)
            {
                name = "Goblin";
                attack = 4;
            }
            if (type == EnemyType.Orc)
            {
                name = "Orc";
                attack = 6;
            }
            if (type == EnemyType.Rat)
            {
                name = "Giant Rat";
                attack = 2;
            }
            if (type == EnemyType.Skeleton)
            {
                name = "Skeleton";
                attack = 4;
            }
            if (type == EnemyType.Spider)
            {
                name = "Monstrous Spider";
                attack = 3;
            }
        }
        // calculates damage this enemy does
        public int CalculateDamage()
        {
            int dmg = 0;
            for (int i = 0; i < damageRolls; i++)
            {
                // Each roll adds RandomRange(1, 3), so a Cave Troll's damage is the sum of two
                // such rolls.
                dmg += utility.RandomRange(1, 3);
            }
            return dmg;
        }
        public int Attack()
        {
            // Attack bonus plus two D6: an Orc rolling 3 and 5 scores 6 + 3 + 5 = 14.
            return attack + utility.D6() + utility.D6();
        }
    }
}
