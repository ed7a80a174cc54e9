/*
 * Runs one turn-based fight between the player, whose health, damage and name are static fields of
 * Values, and a default Monster. Each loop pass prints both health totals and the remaining
 * ability uses, reads a typed command, applies that ability's trade of damage, then applies any
 * pending burn. The loop stops once either side's health reaches zero or below.
 */
using System;

namespace Adventure
{
class Combat
{
  public static void CombatMain()
  {
    Monster c = new Monster();
    int slashUses = 10;
    int emberUses = 5;
    int blockUses = 5;
    int stabUses = 10;
    int emberCounter = 0;

    Console.WriteLine("An Orc comes rushing at {0}\nChoose an ability and fight back!", Values.name);
    Console.ReadLine();

    while (Values.health > 0 && c.health > 0)
    {
      Console.Write("{0}'s", Values.name);
      Console.WriteLine(" Health:{0}", Values.health);
      Console.WriteLine("Orc Health:{0}\n", c.health);
      Console.Write("Slash uses:{0} ", slashUses);
      Console.Write("Ember uses:{0} \n", emberUses);
      Console.Write("Block uses:{0} ", blockUses);
      Console.Write("Stab uses:{0} \n", stabUses);

      string cAttack = Console.ReadLine();
      Console.Clear();
      if (cAttack == "slash" && slashUses > 0)
      {
        // Slash hits hardest. With Values.damage at its starting 10, the Orc loses 15, and the
        // player loses the Monster's damage, which is 5 by default.
        c.health = c.health - (Values.damage + 5);
        Values.health = Values.health - c.damage;
        Console.WriteLine("The combatents enter a tense sword battle. They both take damage!\n");
        slashUses = slashUses - 1;
      }
      else if (cAttack == "ember" && emberUses > 0)
      {
        c.health = c.health - Values.damage;
        Values.health = Values.health - c.damage;
        Console.WriteLine("Orc is burned!\n");
        emberUses--;
        // Each ember adds two burn ticks. The burn step below spends one tick per turn for 3
        // damage, so a single cast deals 10 now and 3 on each of two turns.
        emberCounter = emberCounter + 2;
      }
      else if (cAttack == "stab" && stabUses > 0)
      {
        c.health = c.health - Values.damage;
        Values.health = Values.health - (c.damage + 5);
        Console.WriteLine("{0}'s sword deflected off of the orc's armor!\n", Values.name);
        stabUses = stabUses - 1;
      }
      else if (cAttack == "block" && blockUses > 0)
      {
        // Block is the only ability that leaves the player's health untouched. It deals damage
        // minus 2, which is 8 at the starting value.
        c.health = c.health - (Values.damage - 2);
        Console.WriteLine("{0} managed to deflect the attack and deal minor damage!", Values.name);
        blockUses = blockUses - 1;
      }
      else
      {
        // This branch is also reached for any unrecognised or empty command. Matching is exact, so
        // "Slash" or a typo costs the player a hit.
        Console.WriteLine("That ability is out of uses!\nThe Orc takes advantage and attacks!");
        Values.health = Values.health - c.damage;
      }

      //makes the ember attack deal damage over multiple turns
      if(emberCounter >0 && c.health >0)
      {
        c.health = c.health-3;
        Console.WriteLine("Orc takes burn damage!");
        emberCounter = emberCounter -1;
      }

      if(c.health <1 && Values.health >0)
      {
        Console.WriteLine("You defeated the Orc! Good job!");
      }
      else if(Values.health <1)
      {
        Console.WriteLine("You were killed... Game over");
      }
    } 
  }
}
}
