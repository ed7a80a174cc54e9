using System;
using System.Collections.Generic;
using Adventure;
using Defiance;
using Xunit;

// Player and frmMain keep their state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Archmage.Tests
{
    // Puts the party back at the start and lays out small dungeons for the tests.
    static class Game
    {
        public static void Reset()
        {
            // The spell sounds lie beside the test assembly; a missing one would end the process.
            Sound.path = AppDomain.CurrentDomain.BaseDirectory;
            Player.maxHp = 30;
            Player.maxStamina = 100;
            Player.hp = 30;
            Player.stamina = 100;
            Player.gold = 0;
            Player.alive = true;
            Player.posion = false;
            Player.buffs.Clear();
            Player.spells.Clear();
            Player.spells.Add(new ArcaneBolt(1));
            Player.spells.Add(new Light(1));
            Player.spells.Add(new Knock(1));
            Player.x = 0;
            Player.y = 0;
            frmMain.dungeon = null;
            frmMain.log = "";
        }

        // A dungeon that holds only these cards, played by the window, with the party on (0, 0).
        public static Dungeon Layout(params Card[] cards)
        {
            Dungeon d = new Dungeon();
            d.cards = new List<Card>(cards);
            d.timeLeft = 100;
            frmMain.dungeon = d;
            return d;
        }

        public static Card At(CardType type, int x, int y)
        {
            Card c = Card.Generate(type);
            c.x = x;
            c.y = y;
            return c;
        }
    }
}
