/*
 * Lays out one dungeon and runs the party's movement through it. The constructor places the
 * entrance, then lets a changing set of Tunnellers walk the grid, each step placing either a split
 * card or the next card taken from a Dungeon deck, and ends one surviving path with a guard card,
 * the goal room and the exit. During play the static Player position selects CurrentCard;
 * MoveForward and MoveBackward change that position and charge time through PassTime, while
 * CheckPlayerSight marks neighbours seen and adds the moves the current card allows.
 * SetExploreTime has to run after the layout because it counts the cards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Defiance;



namespace Archmage
{
    // one dungeon on the board
    public class Dungeon
    {
        
        // cards in the dungeon
        public List<Card> cards = new List<Card>();

        // name of the dungeon
        public string name;

        // deck type
        public TerrainType deckType; 

        // time left in the dungeon
        public float timeLeft;

        // after this time, the party must return to the entrance the way they came
        public float pointofnoreturn;

        /// <summary>
        /// Position before the last MoveForward; MoveBackward returns the party there.
        /// </summary>
        public int previousX;
        public int previousY;

        // has the party completed this dungeon?
        public bool complete = false;

        /// <summary>
        /// Looked up from the player's position on every access, so it is null where no card lies.
        /// </summary>
        public Card CurrentCard { 
            get {
                return GetCardAtPosition(Player.x,Player.y);
            }
        }
        public float Light {
            get {
                return Player.GetBuff(SpellType.Light);
            }
        }

        // builds the dungeon layout
        public Dungeon()
        {
            GenerateName();
            // size limits the tunneller steps that place cards, not the final card count.
            int size = GenerateSize();
            Deck deck = Deck.Generate(TerrainType.Dungeon);
            cards = new List<Card>();
            cards.Add(Card.Generate(CardType.Entrance));
            int safety = 0;
            List<Tunneller> tun = new List<Tunneller>();
            // The first tunneller starts on the entrance at (0, 0) and gets a random facing before
            // its first step, so the first deck card lies next to the entrance.
            tun.Add(new Tunneller(0, 0, Direction.South));
            tun[0].SetPosition(cards[0]);
            tun[0].RandomFacing();
            tun[0].MoveForward();
            // safety counts one per tunneller step and is tested only after a full pass, so a pass
            // with several tunnellers can place more cards than size.
            while (safety < size)
            {
                List<Tunneller> spawns = new List<Tunneller>();
                foreach (Tunneller t in tun)
                {
                    if (t.CheckForT())
                    {
                        Card c;
                        // A tunneller heading North or South lays an east-west T and turns East or
                        // West; one heading East or West lays a north-south T and turns North or
                        // South.
                        if (t.facing == Direction.North || t.facing == Direction.South)
                        {
                            c = Card.Generate(CardType.TEastWest);
                            t.ChoosePath(Direction.East, Direction.West);
                        }
                        else
                        {
                            c = Card.Generate(CardType.TNorthSouth);
                            t.ChoosePath(Direction.North, Direction.South);
                        }
                        t.SetPosition(c);
                        cards.Add(c);
                        // The branch starts on the T facing opposite to the new heading and both
                        // step off it, so the two paths leave the T in opposite directions.
                        Tunneller newT = new Tunneller(t.x, t.y, t.OppositeFacing());
                        // New tunnellers wait in spawns and join tun after the loop, because
                        // adding to tun during its foreach would throw.
                        spawns.Add(newT);
                        t.MoveForward();
                        newT.MoveForward();
                    }
                    else
                    {
                        Card c = deck.cards.Take<Card>();
                        t.SetPosition(c);
                        cards.Add(c);
                        t.MoveForward();
                    }
                    safety++;
                }
                foreach (Tunneller t in spawns) tun.Add(t);
                // When more than one tunneller is active, a 1 in 8 roll removes one chosen by
                // utility.Random(tun.Count - 1), ending that path while the others go on.
                if (tun.Count > 1 && utility.RandomRange(1, 8) == 1)
                {
                    System.Diagnostics.Debug.WriteLine("Killed " + tun[tun.Count - 1].name);
                    int killtun = utility.Random(tun.Count - 1);
                    tun.RemoveAt(killtun);
                }
            }

            // The goal path continues from one surviving tunneller: a guard card (Passageway on a
            // roll of 10, Attack otherwise), then the goal room, then the exit, each one step
            // further along.
            Tunneller final = tun.ChooseOne<Tunneller>();
            int finalRoll = utility.RandomRange(1, 10);
            Card fCard;
            if (finalRoll == 10)
            {
                fCard = deck.GetOneOf(CardType.Passageway);
            }
            else
            {
                fCard = deck.GetOneOf(CardType.Attack);
            }
            final.SetPosition(fCard);
            cards.Add(fCard);
            final.MoveForward();
            
            fCard = Card.Generate(CardType.Room);
            // This is the only card with goal set.
            fCard.goal = true;
            final.SetPosition(fCard);
            cards.Add(fCard);
            final.MoveForward();

            fCard = Card.Generate(CardType.Exit);
            final.SetPosition(fCard);
            cards.Add(fCard);
            final.MoveForward();



        }

        // sets the time which can be spent in this dungeon
        public void SetExploreTime()
        {
            // Two D6 plus one hour per card: rolls of 3 and 4 with 20 cards give 27, and the point
            // of no return becomes 13.5.
            timeLeft = utility.D6() + utility.D6() + cards.Count;
            pointofnoreturn = timeLeft / 2;
        }
            

        private int GenerateSize()
        {
            // One roll picks a small (5 to 8), medium (7 to 12) or large (12 to 20) step count.
            int r = utility.RandomRange(1, 3);
            int size = 0;
            if (r == 1)
            {
                size = utility.RandomRange(5, 8);
            }
            if (r == 2)
            {
                size = utility.RandomRange(7, 12);
            }
            if (r == 3)
            {
                size = utility.RandomRange(12, 20);
            }
            return size;
        }

        // creates a name for the dungeon
        public void GenerateName()
        {
            List<string> names = new List<string>();
            names.Add("Mines of ");
            names.Add("Ruins of ");
            names.Add("Dungeon of ");
            names.Add("Depths of ");
            names.Add("Lair of ");
            List<string> super_name = new List<string>();
            super_name.Add("the Spider");
            super_name.Add("the Mad King");
            super_name.Add("Dalor");
            super_name.Add("Goria");
            super_name.Add("Slutgut");
            super_name.Add("Reznar");
            super_name.Add("Damnation");
            super_name.Add("the Abyss");
            super_name.Add("Despair");
            super_name.Add("Darkness");
            super_name.Add("the Leviathan");
            // Joins a prefix and a second part, for example Lair of the Spider.
            this.name = names.ChooseOne<string>() + super_name.ChooseOne<string>();
        }

        public void CheckPlayerSight()
        {
            // Nothing is revealed while the player is dead or in an unfinished battle, so no move
            // actions appear until the fight is completed.
            if (!Player.alive) return;
            if (!CurrentCard.completed && CurrentCard.cardType == CardType.Attack) return;
            int ways = 0;
            Card c;
            // Each neighbour is marked seen; moving there is allowed if it is already explored or
            // the current card is completed, so an uncompleted obstacle only lets the party go
            // back over cards it has explored.
            c = GetCardAtPosition(Player.x, Player.y - 1);
            if (c != null)
            {
                c.seen = true;
                if ((!c.explored && CurrentCard.completed) || c.explored)
                {
                    CurrentCard.AddAction(PlayerActions.North);
                    ways++;
                }
            }

            c = GetCardAtPosition(Player.x, Player.y + 1);
            if (c != null)
            {
                c.seen = true;
                if ((!c.explored && CurrentCard.completed) || c.explored)
                {
                    CurrentCard.AddAction(PlayerActions.South);
                    ways++;
                }
            }

            c = GetCardAtPosition(Player.x + 1, Player.y);
            if (c != null)
            {
                c.seen = true;
                if ((!c.explored && CurrentCard.completed) || c.explored)
                {
                    CurrentCard.AddAction(PlayerActions.East);
                    ways++;
                }
            }

            c = GetCardAtPosition(Player.x - 1, Player.y);
            if (c != null)
            {
                c.seen = true;
                if ((!c.explored && CurrentCard.completed) || c.explored)
                {
                    CurrentCard.AddAction(PlayerActions.West);
                    ways++;
                }
            }

            // ways counts only the allowed moves, so a T with fewer than three open sides is
            // renamed Corner.
            if (CurrentCard.cardType == CardType.TEastWest || CurrentCard.cardType == CardType.TNorthSouth)
            {
                if (ways < 3) CurrentCard.name = "Corner";
            }
            
            
           


           

            
        }

        // returns the card at this x and y
        public Card GetCardAtPosition(int x, int y)
        {
            
            foreach (Card c in cards)
            {
                // If two cards share a position, the one added first is returned.
                if (c.x == x && c.y == y) return c;
            }
            return null;
        }

        // moves the player in direction d
        public void MoveForward(Direction d)
        {
            // Saves the start for MoveBackward, then charges the travel time of the card being
            // left, before the position changes.
            previousX = Player.x;
            previousY = Player.y;
            PassTime(CurrentCard.travelTime);
            if (d == Direction.North) Player.y--;
            if (d == Direction.South) Player.y++;
            if (d == Direction.East) Player.x++;
            if (d == Direction.West) Player.x--;
            CheckPlayerSight();
            // Marking the entered card explored is what later lets the party return to it from an
            // uncompleted card.
            CurrentCard.explored = true;
            Adventure.frmMain.log = "";
        }
        public void MoveBackward()
        {
            // CurrentCard now refers to the restored card, so half of its travel time is charged;
            // sight is not rechecked here.
            Player.x = previousX;
            Player.y = previousY;
            PassTime(CurrentCard.travelTime/2); // faster due to survival instict
        }

        public void PassTime(float time)
        {
            // Buffs and the dungeon clock run down together; poison is rolled once per call
            // whatever the time passed, and a D6 of 1 or 2 deals 1 damage.
            Player.ErodeBuffs(time);
            timeLeft -= time;
            if (Player.posion)
            {
                int roll = utility.D6();
                if (roll <= 2)
                {
                    Adventure.frmMain.Log("Posion Effect!");
                    Adventure.frmMain.TakeDamage(1);
                }
            }
        }

        public float ReturnTime()
        {
            return 0;
        }

        public override string ToString()
        {
            // For example Lair of Goria - Size 48.
            return String.Format("{0} - Size {1}", name, cards.Count);
        }
    }
}
