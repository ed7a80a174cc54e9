/*
 * Builds the pool of cards a dungeon is laid out from. Generate fills only the Dungeon terrain
 * type: it draws terrain card types from a weighted type list, then adds fixed numbers of trap,
 * attack and shortcut cards. Dungeon takes cards from this list as its tunnellers advance and uses
 * GetOneOf for the card that guards the goal.
 */
using System.Collections.Generic;
using System.Linq;
using Defiance;

namespace Archmage
{
    // deck of cards
    public class Deck
    {
        // name of the deck
        public TerrainType deckType;
        
        // the cards in this deck
        public List<Card> cards = new List<Card>();

        // about how many terrain cards in a deck?
        public int terrain = 0;

        // about how many traps in this deck
        public int trap = 0;

        // about how many attacks in this deck
        public int attack = 0;

        // about how many shortcuts?
        public int shortcut = 0;
    
        // factory method
        public static Deck Generate(TerrainType type)
        {
            Deck d = new Deck();
            d.deckType = type;
            // Any other TerrainType returns a deck with no cards, so GetOneOf would always
            // generate new ones.
            if (d.deckType == TerrainType.Dungeon)
            {
                // 52 terrain, 20 trap, 25 attack and 3 shortcut cards make 100 cards in all.
                d.terrain = 52;
                d.trap = 20;
                d.attack = 25;
                d.shortcut = 3;
                // The type list has 100 entries (20 Room, 25 Door, 25 Passageway and 10 each of
                // Gap, Pitch and Pool) and supplies the 52 terrain cards.
                List<CardType> terrains = new List<CardType>();
                terrains.AddMany<CardType>(CardType.Room,20);
                terrains.AddMany<CardType>(CardType.Door,25);
                terrains.AddMany<CardType>(CardType.Passageway,25);
                terrains.AddMany<CardType>(CardType.Gap,10);
                terrains.AddMany<CardType>(CardType.Pitch,10);
                terrains.AddMany<CardType>(CardType.Pool,10);
                for (int i = 0; i < d.terrain; i++)
                {
                    d.cards.Add(Card.Generate(terrains.Take<CardType>()));
                }
                for (int i = 0; i < d.trap; i++)
                {
                    d.cards.Add(Card.Generate(CardType.Trap));
                }
                for (int i = 0; i < d.attack; i++)
                {
                    d.cards.Add(Card.Generate(CardType.Attack));
                }
                // Shortcuts draw from a separate list of 5 Door and 5 Crack entries.
                terrains = new List<CardType>();
                terrains.AddMany<CardType>(CardType.Door,5);
                terrains.AddMany<CardType>(CardType.Crack, 5);
                for (int i = 0; i < d.shortcut; i++)
                {
                    d.cards.Add(Card.Generate(terrains.Take<CardType>()));
                }
               
            }
            return d;
        }
        // get one of the card types
        public Card GetOneOf(CardType type)
        {
            // Returns the first card of that type in deck order and leaves it in the list; if
            // there is none a new card is generated, so the caller always gets one.
            foreach (Card c in cards)
            {
                if (c.cardType == type) return c;
            }
            return Card.Generate(type);
        }
    }
}
