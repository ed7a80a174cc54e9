/*
 * Drives the village and the dungeon exit through a shown frmMain. Spells are cast by selecting
 * one in lstSpells and clicking btnCast, purchases go through lstStore and btnBuy, and DoAction
 * leaves a dungeon. Each test gets a fresh form after Game.Reset and disposes it afterwards, and
 * controls are looked up by name anywhere in the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Adventure;
using Xunit;

namespace Archmage.Tests
{
    // Spells, the store and leaving, through the window's lists and buttons.
    public class VillageTests : IDisposable
    {
        readonly frmMain form;

        public VillageTests()
        {
            Game.Reset();
            form = new frmMain();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        T Find<T>(string name) where T : Control
        {
            // Takes the first control with that name at any depth; a missing name throws.
            return (T)form.Controls.Find(name, true)[0];
        }

        void CastFromTheList(SpellType type)
        {
            // UpdateView fills lstSpells first, and the chosen index assumes the list shows the
            // spells in Player.spells order.
            form.UpdateView();
            Find<ListBox>("lstSpells").SelectedIndex = Player.spells.FindIndex(s => s.type == type);
            Find<Button>("btnCast").PerformClick();
        }

        [Fact]
        public void KnockLowersADoorsResistanceByTenForFiveStamina()
        {
            Card door = Game.At(CardType.Door, 0, 0);
            door.skillTest = 25;
            Game.Layout(door);
            CastFromTheList(SpellType.Knock);
            // Knock takes the door from 25 to 15 and stamina from 100 to 95.
            Assert.Equal(15, door.skillTest);
            Assert.Equal(95, Player.stamina);
        }

        [Fact]
        public void LightGivesSixHoursOfLight()
        {
            Dungeon d = Game.Layout(Game.At(CardType.Entrance, 0, 0));
            CastFromTheList(SpellType.Light);
            Assert.Equal(6, d.Light);
            Assert.Contains("Light: 6", Find<Label>("lblStatus").Text);
        }

        [Fact]
        public void BuyingLearnsTheSpellForItsCost()
        {
            Player.gold = 150;
            ListBox store = Find<ListBox>("lstStore");
            // The store offers three items, and the first carries a SpellType as its tag.
            Assert.Equal(3, store.Items.Count);
            StoreItem item = (StoreItem)store.Items[0];
            SpellType type = (SpellType)item.tag;
            // The expected level covers both cases: a known spell rises by one, and an unknown one
            // enters at level 1 and adds to the count.
            int level = Player.KnowsSpell(type) ? Player.GetSpellOfType(type).level : 0;
            int count = Player.spells.Count;

            store.SelectedIndex = 0;
            Find<Button>("btnBuy").PerformClick();
            // The purchase costs 100 of the 150 gold.
            Assert.Equal(50, Player.gold);
            Assert.Equal(level + 1, Player.GetSpellOfType(type).level);
            Assert.Equal(level == 0 ? count + 1 : count, Player.spells.Count);
            Assert.Contains(Find<ListBox>("lstSpells").Items.Cast<string>(), s => s.StartsWith(item.name));
        }

        [Fact]
        public void TooLittleGoldBuysNothing()
        {
            Player.gold = 99;
            Find<ListBox>("lstStore").SelectedIndex = 1;
            Find<Button>("btnBuy").PerformClick();
            Assert.Equal(99, Player.gold);
            // With 99 gold nothing changes: the party keeps the three level-one spells, and the
            // log says what is needed.
            Assert.Equal(3, Player.spells.Count);
            Assert.All(Player.spells, s => Assert.Equal(1, s.level));
            Assert.Contains("You need 100 gold", frmMain.log);
        }

        [Fact]
        public void LeavingAtTheExitAfterTheGoalCompletesTheDungeon()
        {
            Card goal = Game.At(CardType.Room, 0, 1);
            goal.goal = true;
            goal.explored = true;
            Dungeon d = Game.Layout(Game.At(CardType.Exit, 0, 0), goal);
            form.DoAction(PlayerActions.Leave);
            // With the goal explored, leaving from the exit completes the dungeon and returns to
            // the village. It also switches the buttons from dungeon use to village use.
            Assert.True(d.complete);
            Assert.Contains("completed", frmMain.log);
            Assert.Null(frmMain.dungeon);
            Assert.True(Find<Button>("btnEnter").Enabled);
            Assert.False(Find<Button>("btnCast").Enabled);
        }

        [Fact]
        public void LeavingAtTheEntranceWithoutTheGoalDoesNotCompleteIt()
        {
            Card goal = Game.At(CardType.Room, 0, 1);
            goal.goal = true;
            Dungeon d = Game.Layout(Game.At(CardType.Entrance, 0, 0), goal);
            form.DoAction(PlayerActions.Leave);
            // The goal was never explored, so leaving returns to the village with the dungeon
            // incomplete and the store restocked to three items.
            Assert.False(d.complete);
            Assert.Null(frmMain.dungeon);
            Assert.Equal(3, Find<ListBox>("lstStore").Items.Count);
        }
    }
}
