/*
 * Drives frmMain through its buttons and DoAction: entering a dungeon, stepping with a generated
 * action button, and dying from damage, after which the window takes no more actions. Each test
 * resets the static player and window state and builds its own form.
 */
using System.Linq;
using System.Windows.Forms;
using Adventure;
using Xunit;

namespace Archmage.Tests
{
    public class WindowTests
    {
        public WindowTests()
        {
            Game.Reset();
        }

        static Button Find(frmMain f, string name)
        {
            return (Button)f.Controls.Find(name, true)[0];
        }

        [Fact]
        public void EnterButtonPutsThePartyOnTheEntranceOfANewDungeon()
        {
            using (frmMain f = new frmMain())
            {
                f.Show();
                // Moving the party off the origin first shows that entering puts it back on (0,
                // 0).
                Player.x = 5;
                Find(f, "btnEnter").PerformClick();

                Dungeon d = frmMain.dungeon;
                Assert.NotNull(d);
                Assert.Equal(0, Player.x);
                Assert.Equal(0, Player.y);
                Assert.Equal(CardType.Entrance, d.CurrentCard.cardType);
                // The explore time has already been set, since it is at least two hours more than
                // the card count.
                Assert.True(d.timeLeft >= d.cards.Count + 2);
                Assert.Contains(d.CurrentCard.allowedActions, a => a >= PlayerActions.North && a <= PlayerActions.West);
                Assert.Contains(d.cards, c => c.seen);
                Assert.False(Find(f, "btnEnter").Enabled);
            }
        }

        [Fact]
        public void ActionButtonMovesThePartyOneStep()
        {
            using (frmMain f = new frmMain())
            {
                f.Show();
                Card hall = Game.At(CardType.Passageway, 1, 0);
                Dungeon d = Game.Layout(Game.At(CardType.Entrance, 0, 0), hall);
                d.CheckPlayerSight();
                f.UpdateView();

                Control actions = f.Controls.Find("flpActions", true)[0];
                // Each button in flpActions carries its PlayerActions value in Tag.
                Button east = actions.Controls.OfType<Button>().Single(b => (PlayerActions)b.Tag == PlayerActions.East);
                east.PerformClick();

                Assert.Equal(1, Player.x);
                Assert.Same(hall, d.CurrentCard);
                Assert.True(hall.explored);
                Assert.Contains(PlayerActions.West, hall.allowedActions);
                // After the step the hall offers the way back west, and the action buttons are
                // rebuilt to show it.
                Assert.Contains(actions.Controls.OfType<Button>(), b => (PlayerActions)b.Tag == PlayerActions.West);
            }
        }

        [Fact]
        public void TakeDamageKillsThePartyAtZeroHealthAndTheWindowTakesNoAction()
        {
            using (frmMain f = new frmMain())
            {
                Dungeon d = Game.Layout(Game.At(CardType.Entrance, 0, 0), Game.At(CardType.Passageway, 1, 0));
                d.CheckPlayerSight();
                frmMain.TakeDamage(10);
                // 30 health less 10 leaves 20.
                Assert.Equal(20, Player.hp);
                Assert.True(Player.alive);

                frmMain.TakeDamage(25);
                // A further 25 would go below zero, so health stops at 0 and the party dies.
                Assert.Equal(0, Player.hp);
                Assert.False(Player.alive);
                Assert.Contains("10", frmMain.log);

                f.DoAction(PlayerActions.East);
                Assert.Equal(0, Player.x);
                // After death the East action leaves the party on x = 0, and the panel holds no
                // buttons.
                Assert.Empty(f.Controls.Find("flpActions", true)[0].Controls);
            }
        }
    }
}
