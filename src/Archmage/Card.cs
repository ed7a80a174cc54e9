/*
 * Builds and describes the single cards a dungeon is made of. Generate is the one place a card
 * gets its stats: it sets common defaults, then the block for its CardType fills in name, image,
 * size, difficulty, enemies or trap and the actions the player may take. GetDescription later
 * turns those same fields into the text shown for the card, so a field set in Generate has to stay
 * in step with the wording there. AddAction keeps allowedActions free of duplicates, which matters
 * because Dungeon.CheckPlayerSight adds movement actions every time the party arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Defiance;

namespace Archmage
{
    // top-level objects with which the party interacts
    public class Card
    {
        // name of the card
        public string name;

        // position in the dungeon
        public int x;
        public int y;

        // what is it?
        public CardType cardType;

        // time needed to travel over the card 
        public float travelTime;

        // time needed to search the card
        public float searchTime;

        // base treasure level (* roll for total)
        public int treasure;

        // length - ft
        public int sizeLength;

        // width - ft
        public int sizeWidth;

        // height - ft
        public int sizeHeight;

        // temperature: in F
        public int temperature;

        // found in the card
        public string subName;

        // terrain difficulty
        public TerrainDifficulty terrain;

        // image to show on the card
        public string image;

        // type of enemy on the card
        public EnemyType enemy;

        // number of enemies
        public int enemyCount;

        // type of trap on the card
        private TrapType trap;

        // min and max damage of trap or attack
        public int damageMin;
        public int damageMax;

        // test of character's skill to evade or resist or do a stunt
        public int skillTest;

        // size of the entire card
        public int TotalSize { get { return sizeWidth * sizeHeight; } }

        // is the card wet?
        public bool wet = false;

        // has the party seen this card?
        public bool seen = false;

        // has the party explored and uncovered the whole card?
        public bool explored = false;

        // has the party searched for treasure the card
        public bool searched = false;

        // has the party defuse the trap, cleared the enemies, or dropped the effects of the terrain
        public bool completed = false;

        // does this only this card complete the quest?
        public bool goal = false;

        // what actions are available from this card?
        public List<PlayerActions> allowedActions = new List<PlayerActions>();

        // decoration
        public DecoratorType decorator = DecoratorType.Nothing;

        // factory method to create cards based on type
        public static Card Generate(CardType type)
        {
            // Every card starts with half an hour of travel time at (0, 0); the type blocks below
            // may change the time, and Tunneller.SetPosition later sets the real grid position.
            Card c = new Card();
            c.cardType = type;
            // The enum name is only a fallback: most blocks replace it, Trap builds its own from
            // the trap kind, and SecretDoor and Crack keep it.
            c.name = c.cardType.ToString();
            c.travelTime = 0.5f;
            c.x = 0;
            c.y = 0;

            // Rooms start completed, so CheckPlayerSight lets the party move on at once, and they
            // offer Search.
            if (c.cardType == CardType.Room)
            {
                c.name = utility.Choose("Barracks", "Cellar", "Library");
                c.image = "room";
                c.AddAction(PlayerActions.Search);
                c.sizeWidth = utility.RandomRange(15, 50);
                c.sizeLength = utility.RandomRange(15, 50);
                c.sizeHeight = utility.RandomRange(10, 50);
                // Treasure and search time both come from TotalSize, which multiplies width by
                // height.
                c.treasure = c.TotalSize / 2;
                // TotalSize / 950 is integer division before rounding, so the time moves in whole
                // steps: 30 x 40 gives 1200 / 950 = 1, times 2 is 2, halved to 1.0 hour; any size
                // under 950 gives 0, which the clamp below raises to 0.5.
                c.searchTime = (float)Math.Round((double)(c.TotalSize / 950 * 2), MidpointRounding.AwayFromZero) / 2;
                if (c.searchTime < 0.5) c.searchTime = 0.5f;
                if (c.searchTime > 3) c.searchTime = 3;
                c.travelTime = 0.5f;
                c.completed = true;
            }

            // Doors are not completed, so unexplored neighbours stay closed until the door is
            // dealt with; Open is the action offered.
            if (c.cardType == CardType.Door)
            {
                c.name = "Door";
                c.image = "door";
                c.AddAction(PlayerActions.Open);
                // The difficulty sets the material: 10 is wooden, 20 reinforced wooden, 30 metal,
                // each later check overwriting the one before.
                c.skillTest = utility.Choose(10, 20, 30);
                c.subName = "wooden";
                if (c.skillTest >= 20) c.subName = "reinforced wooden";
                if (c.skillTest >= 30) c.subName = "metal";
            }

            if (c.cardType == CardType.Passageway)
            {
                c.name = "Passageway";
                c.image = "passageway";
                c.sizeWidth = utility.RandomRange(15, 50, 5);
                c.sizeLength = utility.RandomRange(50, 500, 10);
                c.sizeHeight = utility.RandomRange(10, 150, 10);
                // Travel time follows length: under 150ft takes 0.5 hours, over 300ft 1.5 hours,
                // and 150 to 300ft keeps 1 hour.
                c.travelTime = 1;
                if (c.sizeLength < 150) c.travelTime = 0.5f;
                else if (c.sizeLength > 300) c.travelTime = 1.5f;
                // Only a first roll of 4 decorates the passage; a second roll then picks Fountain,
                // Money, Potion or Posion, and Posion also sets skillTest to 6.
                int decoRoll = utility.Random(4);
                if (decoRoll == 4)
                {
                    decoRoll = utility.Random(3);
                    if (decoRoll == 0) c.decorator = DecoratorType.Fountain;
                    if (decoRoll == 1) c.decorator = DecoratorType.Money;
                    if (decoRoll == 2) c.decorator = DecoratorType.Potion;
                    if (decoRoll == 3)
                    {
                        c.decorator = DecoratorType.Posion;
                        c.skillTest = 6;
                    }
                }
                c.completed = true;
            }

            // Both T types look the same; Dungeon picks the type from the splitting tunneller's
            // facing, and CheckPlayerSight may later rename the card Corner.
            if (c.cardType == CardType.TNorthSouth || c.cardType == CardType.TEastWest)
            {
                c.name = "Intersection";
                c.image = "T";
                c.travelTime = 0.5f;
                c.completed = true;
            }

            if (c.cardType == CardType.Pitch)
            {
                c.name = "Cliff";
                c.image = "cliff";
                c.AddAction(PlayerActions.Climb);
                c.sizeHeight = utility.RandomRange(10, 50, 10);
                // sizeHeight / 20 is integer division, so 10ft gives 0 hours, 20 or 30ft 1 hour,
                // 40 or 50ft 2 hours.
                c.travelTime = c.sizeHeight / 20;
                // Difficulty grows by one per 5ft of height and is capped at 11: 20ft gives 3 + 4
                // = 7, while 50ft would give 13 and is cut to 11.
                c.skillTest = 3 + c.sizeHeight / 5;
                if (c.skillTest > 11) c.skillTest = 11;
            }
            if (c.cardType == CardType.Pool)
            {
                c.name = "Water";
                c.image = "pool";
                c.AddAction(PlayerActions.Swim);
                c.sizeWidth = utility.RandomRange(15, 50, 5);
                c.sizeLength = utility.RandomRange(50, 250, 10);
                c.sizeHeight = utility.RandomRange(10, 30, 10);
                // Same integer division as the cliff: a pool 10ft deep takes 0 hours, one 20 or
                // 30ft deep takes 1 hour.
                c.travelTime = c.sizeHeight / 20;
                c.skillTest = 3 + c.sizeHeight / 5;
                if (c.skillTest > 11) c.skillTest = 11;
            }
            if (c.cardType == CardType.Gap)
            {
                c.name = "Gap";
                c.image = "gap";
                c.AddAction(PlayerActions.Jump);
                c.sizeWidth = utility.RandomRange(15, 50, 5);
                c.sizeLength = utility.RandomRange(5, 30, 5);
                c.sizeHeight = utility.RandomRange(10, 150, 10);
                // Jump difficulty depends on the gap's length, not its depth: a 20ft gap gives 4 +
                // 4 = 8.
                c.skillTest = 4 + c.sizeLength / 5;
            }

            if (c.cardType == CardType.Trap)
            {
                c.image = "trap";
                // Each trap kind is added three times, so the three kinds are equally represented
                // in the list ChooseOne picks from.
                List<TrapType> traps = new List<TrapType>();
                traps.AddMany<TrapType>(TrapType.Blades, 3);
                traps.AddMany<TrapType>(TrapType.Flame, 3);
                traps.AddMany<TrapType>(TrapType.Darts, 3);
                TrapType nextTrap = traps.ChooseOne<TrapType>();
                c.trap = nextTrap;
                // The private trap field is set only here; GetDescription reads it to word the
                // text.
                c.name = "Trap: " + c.trap.ToString();
                c.damageMin = 1;
                c.damageMax = 4;
                // All traps deal 1 to 4 damage; only the dodge difficulty differs: Blades 8, Darts
                // 9, Flame 10.
                if (nextTrap == TrapType.Blades)
                {
                    c.skillTest = 8;
                }
                if (nextTrap == TrapType.Darts)
                {
                    c.skillTest = 9;
                }
                if (nextTrap == TrapType.Flame)
                {
                    c.skillTest = 10;
                }
            }

            // Battles offer Fight and Run and are not completed, which stops CheckPlayerSight from
            // revealing anything until the fight is over.
            if (c.cardType == CardType.Attack)
            {
                c.AddAction(PlayerActions.Fight);
                c.AddAction(PlayerActions.Run);
                c.name = "Battle";
                c.image = "attack";
                // The enemy list holds 100 entries: 25 Rat, 25 Spider, 15 Skeleton, 15 Goblin, 10
                // Orc and 10 CaveTroll, so the counts act as percentage weights if ChooseOne picks
                // entries evenly.
                List<EnemyType> enemies = new List<EnemyType>();
                enemies.AddMany<EnemyType>(EnemyType.Rat, 25);
                enemies.AddMany<EnemyType>(EnemyType.Spider, 25);
                enemies.AddMany<EnemyType>(EnemyType.Skeleton, 15);
                enemies.AddMany<EnemyType>(EnemyType.Goblin, 15);
                enemies.AddMany<EnemyType>(EnemyType.Orc, 10);
                enemies.AddMany<EnemyType>(EnemyType.CaveTroll, 10);
                c.enemy = enemies.ChooseOne<EnemyType>();

                // Group size depends on the enemy kind; a CaveTroll always comes alone.
                if (c.enemy == EnemyType.Rat)
                {
                    c.enemyCount = utility.RandomRange(1, 4);
                }
                if (c.enemy == EnemyType.Spider)
                {
                    c.enemyCount = utility.RandomRange(1, 3);
                }
                if (c.enemy == EnemyType.Skeleton)
                {
                    c.enemyCount = utility.RandomRange(1, 2);
                }
                if (c.enemy == EnemyType.Goblin)
                {
                    c.enemyCount = utility.RandomRange(3, 4);
                }
                if (c.enemy == EnemyType.Orc)
                {
                    c.enemyCount = utility.RandomRange(1, 3);
                }
                if (c.enemy == EnemyType.CaveTroll)
                {
                    c.enemyCount = 1;
                }


                // Each enemy adds one point of difficulty, so three Goblins give 5 + 3 = 8.
                c.skillTest = 5 + c.enemyCount;
            }
            // The entrance starts explored and completed because the party begins on it, and
            // crossing it costs no time; Leave lets the party escape from here.
            if (c.cardType == CardType.Entrance)
            {
                c.image = "stairway";
                c.name = "Entrance";
                c.explored = true;
                c.completed = true;
                c.travelTime = 0;
                c.terrain = TerrainDifficulty.clear;
                c.AddAction(PlayerActions.Leave);
            }
            // The exit closes the goal path built by Dungeon; unlike the entrance it stays
            // unexplored until the party steps onto it.
            if (c.cardType == CardType.Exit)
            {
                c.image = "stairway";
                c.name = "Exit to Surface";
                c.travelTime = 0;
                c.completed = true;
                c.terrain = TerrainDifficulty.clear;
                c.AddAction(PlayerActions.Leave);
            }

            // Secret doors and cracks get only an image; their size, time and actions keep the
            // defaults.
            if (c.cardType == CardType.SecretDoor)
            {
                c.image = "secret door";
            }
            if (c.cardType == CardType.Crack)
            {
                c.image = "crack";
            }

            // Drink is added after all type blocks because the decorator alone decides it; Money
            // and Posion add no action.
            if (c.decorator == DecoratorType.Potion || c.decorator == DecoratorType.Fountain)
            {
                c.AddAction(PlayerActions.Drink);
            }
            return c;
        }

        // get a description of the card
        public string GetDescription()
        {
            // Each type block replaces desc, so only the block for cardType counts; the decorator
            // sentence is appended at the end, and a type with no block yields just that sentence
            // or an empty string.
            string desc = "";
            if (cardType == CardType.Attack)
            {
                // The plural s is added only for more than one enemy; once the battle is completed
                // the text switches to the aftermath.
                desc = String.Format("You are attacked by {0} {1}{2}", enemyCount, enemy, enemyCount > 1 ? "s" : "");
                if (completed) desc = String.Format("The floor is littered with the remains of your battle against {0} {1}", enemyCount, enemy.ToString());
            }
            if (cardType == CardType.Door)
            {
                desc = String.Format("You arrive at a {0} door.  It has a resistance of {1}.", subName, skillTest);
            }
            if (cardType == CardType.TEastWest || cardType == CardType.TNorthSouth)
            {
                desc = String.Format("The passageway splits into two paths.");
            }
            if (cardType == CardType.Gap)
            {
                desc = String.Format("There is a {0}ft gap in the path ahead.\r\n" +
                    "Jump difficulty {1} to leap over it.\r\n" +
                    "If you fail you will fall to your death.", sizeLength, skillTest);
            }
            if (cardType == CardType.Passageway)
            {
                desc = String.Format("The path is {0}ft wide and about {1}ft long.",
                    sizeWidth, sizeLength);
                // travelTime prints as formatted by String.Format, for example 0.5hrs or 1hrs.
                desc += String.Format("\r\nIt will take {0}hrs to safely traverse.", travelTime);
            }
            if (cardType == CardType.Pitch)
            {
                desc = String.Format("The path suddenly changes by {0}ft vertically.\r\n" +
                    "Climb difficulty {1}.\r\n" +
                    " If you fail you will be hurt.", sizeHeight, skillTest);
                desc += String.Format("\r\nIt will take {0}hrs to safely traverse.", travelTime);
            }
            if (cardType == CardType.Pool)
            {
                desc = String.Format("The path abruptly ends in a flooded pool {0}ft deep.\r\n" +
                    "Swim difficulty {1}.\r\n" +
                    "If you fail you will take time to recover.", sizeHeight, skillTest);
                desc += String.Format("\r\nIt will take {0}hrs to safely traverse.", travelTime);
            }

            if (cardType == CardType.Room)
            {
                desc = String.Format("You enter a {0}ft x {1}ft room.  The ceiling is {2}ft above you.", sizeWidth, sizeLength, sizeHeight);
                desc += String.Format("\r\nIt will take {0}hrs to safely traverse.", travelTime);
            }
            if (cardType == CardType.SecretDoor)
            {
                desc = String.Format("Along the path you spot an odd outline in the wall.");
                desc += String.Format("\r\nYou can attempt to magically open it.");
            }
            if (cardType == CardType.Crack)
            {
                desc = String.Format("You squeeze into a narrow crack in the rock.");
                desc += String.Format("\r\nIt will take {0}hrs to safely traverse.", travelTime);
            }
            // The location is chosen again on every call, so the same trap may be placed in the
            // floor one time and the ceiling the next; the starting values cover Flame.
            if (cardType == CardType.Trap)
            {
                string where = utility.Choose("floor", "walls", "ceiling");
                string what = "Flames";
                string how = "shoot";
                if (trap == TrapType.Blades)
                {
                    what = "Blades";
                    how = "swing";
                }
                if (trap == TrapType.Darts)
                {
                    what = "Darts";
                    how = "shoot";
                }
                desc = String.Format("{0} {1} from out of the {2}! A Dodge difficulty {3} to avoid", what, how, where, skillTest);
            }
            if (cardType == CardType.Entrance)
            {
                desc = String.Format("This is where you entered. You can smell fresh air outside.\r\n" +
                    "If the dungeon proves impossible you can escape here.");
            }
            if (cardType == CardType.Exit)
            {
                desc = String.Format("You can smell fresh air.  This leads above ground.");
            }
            // Decorator text follows the type text after two spaces; in Generate only passageways
            // get a decorator.
            if (decorator == DecoratorType.Fountain) desc += "  There is a bubbling fountain.";
            if (decorator == DecoratorType.Money) desc += "  You find a small pouch of coins.";
            if (decorator == DecoratorType.Posion) desc += "  Strange flowers emmit a noxious gas.";
            if (decorator == DecoratorType.Potion) desc += "  There is a flask with a colored liquid.";

            return desc;
        }

        public void AddAction(PlayerActions act)
        {
            // An action already present is ignored, so the repeated calls from CheckPlayerSight on
            // each arrival keep one entry per action.
            if (!this.allowedActions.Contains(act)) this.allowedActions.Add(act);
        }



    }
}
