/*
 * Checks the rules Card.Generate follows for each card type. Many random cards are drawn, and
 * every draw is tested against the values its type derives. It also checks that a card's action
 * list never stores one action twice.
 */
using Xunit;

namespace Archmage.Tests
{
    public class CardTests
    {
        [Fact]
        public void DoorMaterialFollowsItsDifficulty()
        {
            for (int i = 0; i < 60; i++)
            {
                Card door = Card.Generate(CardType.Door);
                // Difficulty 10 maps to wooden, 20 to reinforced wooden and any other value to
                // metal. The next line then limits the difficulty to those three values.
                string material = door.skillTest == 10 ? "wooden" : door.skillTest == 20 ? "reinforced wooden" : "metal";
                Assert.Equal(material, door.subName);
                Assert.Contains(door.skillTest, new[] { 10, 20, 30 });
            }
        }

        [Fact]
        public void CliffsAndPoolsTakeAnHourPerTwentyFeetAndCapTheirDifficulty()
        {
            for (int i = 0; i < 60; i++)
            {
                foreach (CardType type in new[] { CardType.Pitch, CardType.Pool })
                {
                    Card c = Card.Generate(type);
                    // For a height of 20 feet this expects one hour of travel and a difficulty of
                    // min(11, 3 + 4) = 7; from 40 feet up the difficulty stays at 11.
                    Assert.Equal(c.sizeHeight / 20, c.travelTime);
                    Assert.Equal(System.Math.Min(11, 3 + c.sizeHeight / 5), c.skillTest);
                }
            }
        }

        [Fact]
        public void BattleDifficultyGrowsWithItsEnemies()
        {
            for (int i = 0; i < 60; i++)
            {
                Card battle = Card.Generate(CardType.Attack);
                // Three enemies give a difficulty of 8, and a cave troll always comes alone.
                Assert.Equal(5 + battle.enemyCount, battle.skillTest);
                Assert.True(battle.enemyCount >= 1);
                if (battle.enemy == EnemyType.CaveTroll) Assert.Equal(1, battle.enemyCount);
            }
        }

        [Fact]
        public void CrackIsNotDescribedAsARoom()
        {
            string desc = Card.Generate(CardType.Crack).GetDescription();
            Assert.DoesNotContain("room", desc);
            Assert.Contains("crack", desc);
        }

        [Fact]
        public void CardNeverHoldsOneActionTwice()
        {
            Card battle = Card.Generate(CardType.Attack);
            battle.AddAction(PlayerActions.Fight);
            battle.AddAction(PlayerActions.North);
            battle.AddAction(PlayerActions.North);
            // The list ends as Fight Run North, so neither the repeated Fight nor the second North
            // is stored twice, and the order of first additions is kept.
            Assert.Equal("Fight Run North", string.Join(" ", battle.allowedActions));
        }
    }
}
