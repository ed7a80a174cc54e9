using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Archmage;
using Archmage.Properties;
using Defiance;

namespace Adventure
{
//main window of the game: shows the dungeon being played and takes the party's actions
public partial class frmMain : Form
{
  //the dungeon being played
  public static Dungeon dungeon;
  //messages since the party arrived on its card
  public static string log = "";
  //the spells the village store sells
  List<StoreItem> store = new List<StoreItem>();

  public frmMain()
  {
    InitializeComponent();
    pnlStatus.BackgroundImage = Resources.progress_panel;
    pnlCard.BackgroundImage = Resources.card_panel;
    ShowVillage();
    UpdateView();
  }

  //adds a line to the log
  public static void Log(string s)
  {
    log += s + "\r\n";
  }

  //lowers the party's health; at 0 the party dies
  public static void TakeDamage(int dmg)
  {
    Player.hp -= dmg;
    Log(String.Format("You take {0} damage.", dmg));
    if (Player.hp <= 0)
    {
      Player.alive = false;
      Log("You have died.");
    }
  }

  //lays out a new dungeon and puts the party on its entrance
  public void EnterDungeon()
  {
    dungeon = new Dungeon();
    dungeon.SetExploreTime();
    Player.x = 0;
    Player.y = 0;
    log = "";
    dungeon.CheckPlayerSight();
    UpdateView();
  }

  //carries out one action of the current card
  public void DoAction(PlayerActions act)
  {
    if (!Player.alive) return;
    Card card = dungeon.CurrentCard;
    switch (act)
    {
      case PlayerActions.North: MoveParty(Direction.North); break;
      case PlayerActions.South: MoveParty(Direction.South); break;
      case PlayerActions.East: MoveParty(Direction.East); break;
      case PlayerActions.West: MoveParty(Direction.West); break;
      case PlayerActions.Open:
        Log(Check(card, Player.SkillCheck()) ? "The door opens." : "The door holds.");
        break;
      case PlayerActions.Climb:
        if (Player.GetBuff(SpellType.Fly) > 0)
        {
          Complete(card);
          Log("You fly up the cliff.");
        }
        else if (Check(card, Player.SkillCheck())) Log("You climb the cliff.");
        else if (Player.GetBuff(SpellType.Featherfall) > 0) Log("You slip, but float gently down.");
        else
        {
          Log("You slip and fall.");
          TakeDamage(utility.D6());
        }
        break;
      case PlayerActions.Swim:
        if (Player.GetBuff(SpellType.WaterBreathing) > 0)
        {
          Complete(card);
          Log("You breathe the water and swim across.");
        }
        else if (Check(card, Player.SkillCheck())) Log("You swim across.");
        else
        {
          Log("You struggle in the water and take time to recover.");
          dungeon.PassTime(1);
        }
        break;
      case PlayerActions.Jump:
        if (Check(card, Player.SkillCheck())) Log("You leap over the gap.");
        else if (Player.GetBuff(SpellType.Featherfall) > 0) Log("You fall short, but float gently down.");
        else
        {
          Log("You fall to your death.");
          TakeDamage((int)Player.hp);
        }
        break;
      case PlayerActions.Fight: Fight(card); break;
      case PlayerActions.Run:
        Log("You run back the way you came.");
        dungeon.MoveBackward();
        break;
      case PlayerActions.Search: Search(card); break;
      case PlayerActions.Leave: LeaveDungeon(); break;
      case PlayerActions.Drink:
        int heal = utility.D6();
        Player.hp += heal;
        Player.posion = false;
        card.decorator = DecoratorType.Nothing;
        card.allowedActions.Remove(PlayerActions.Drink);
        Log(String.Format("You drink and recover {0} health.", heal));
        break;
    }
    UpdateView();
  }

  //moves the party and meets what lies on the card it arrives on
  void MoveParty(Direction d)
  {
    dungeon.MoveForward(d);
    Card card = dungeon.CurrentCard;
    if (card.cardType == CardType.Trap && !card.completed)
    {
      if (Player.GetBuff(SpellType.DetectTraps) > 0) Log("You detect the trap and pass it safely.");
      else if (Player.SkillCheck() >= card.skillTest) Log("You dodge the trap.");
      else
      {
        Log("The trap hits you.");
        TakeDamage(utility.RandomRange(card.damageMin, card.damageMax));
      }
      Complete(card);
    }
    if (card.decorator == DecoratorType.Money)
    {
      int coins = utility.D6();
      Player.gold += coins;
      card.decorator = DecoratorType.Nothing;
      Log(String.Format("You pick up {0} gold.", coins));
    }
    if (card.decorator == DecoratorType.Posion && Player.SkillCheck() < card.skillTest)
    {
      Player.posion = true;
      Log("You breathe the noxious gas and are poisoned.");
    }
  }

  //a roll that reaches the card's skill test completes the card; a completed card passes without one
  bool Check(Card card, int roll)
  {
    if (!card.completed && roll < card.skillTest) return false;
    Complete(card);
    return true;
  }

  //the card is dealt with, so its ways open
  void Complete(Card card)
  {
    card.completed = true;
    dungeon.CheckPlayerSight();
  }

  //the party's roll, helped by its Arcane Bolt; on a loss each enemy that beats the roll strikes
  void Fight(Card card)
  {
    int roll = Player.SkillCheck();
    Spell bolt = Player.GetSpellOfType(SpellType.ArcaneBolt);
    if (bolt != null) roll += (int)bolt.GetEffect();
    if (Check(card, roll))
    {
      Log("You win the battle.");
      return;
    }
    Log("The battle goes against you.");
    Spell shield = Player.GetSpellOfType(SpellType.ArcaneShield);
    for (int i = 0; i < card.enemyCount; i++)
    {
      Enemy enemy = new Enemy(card.enemy);
      if (enemy.Attack() <= roll) continue;
      int dmg = enemy.CalculateDamage();
      if (shield != null) dmg += (int)shield.GetEffect();
      if (dmg < 1) dmg = 1;
      Log(enemy.name + " strikes you.");
      TakeDamage(dmg);
    }
  }

  //a room gives up its treasure once
  void Search(Card card)
  {
    if (card.searched)
    {
      Log("You find nothing more.");
      return;
    }
    card.searched = true;
    dungeon.PassTime(card.searchTime);
    int roll = utility.D6();
    if (Player.GetBuff(SpellType.DetectMagic) > 0) roll = utility.Highest(roll, utility.D6());
    int found = card.treasure * roll;
    Player.gold += found;
    Log(String.Format("You search the room and find {0} gold.", found));
  }

  //ends the dungeon, completed when its goal was explored, and goes back to the village
  void LeaveDungeon()
  {
    if (dungeon.cards.Exists(c => c.goal && c.explored))
    {
      dungeon.complete = true;
      Log(String.Format("You have completed the {0}.", dungeon.name));
    }
    Log("You return to the village.");
    ShowVillage();
  }

  //the party is in the village, whose store is drawn anew
  void ShowVillage()
  {
    dungeon = null;
    store.Clear();
    for (int i = 0; i < 3; i++)
    {
      Spell s = Spell.GenerateRandomSpell();
      store.Add(new StoreItem(s.name, 100, s.type));
    }
  }

  //casts a spell on the current card
  public void Cast(Spell s)
  {
    Player.Cast(s);
    Log(String.Format("You cast {0}.", s.name));
    UpdateView();
  }

  //buys a spell from the store: a new one is learnt, a known one goes up a level
  public void Buy(StoreItem item)
  {
    if (Player.gold < item.cost)
    {
      Log(String.Format("You need {0} gold for {1}.", item.cost, item.name));
    }
    else
    {
      Player.gold -= item.cost;
      Spell s = Player.LearnSpell((SpellType)item.tag);
      Log(String.Format("You learn {0}, now at level {1}.", s.name, s.level));
    }
    UpdateView();
  }

  //shows the party, the dungeon and the current card
  public void UpdateView()
  {
    bool inDungeon = dungeon != null;
    if (!Player.alive) picMain.Image = Resources.dead;
    else if (inDungeon) picMain.Image = Resources.dungeon1;
    else picMain.Image = Resources.village;

    string status = String.Format("Health: {0}/{1}\r\nStamina: {2}/{3}\r\nGold: {4}\r\n",
      Player.hp, Player.maxHp, Player.stamina, Player.maxStamina, Player.gold);
    if (inDungeon)
    {
      status += String.Format("Time left: {0}hrs\r\nPoint of no return: {1}hrs\r\nLight: {2}hrs\r\n",
        dungeon.timeLeft, dungeon.pointofnoreturn, dungeon.Light);
    }
    status += Player.posion ? "Poisoned" : "Not poisoned";
    lblStatus.Text = status;

    //a disposed button leaves the panel, so the first is disposed until none is left
    while (flpActions.Controls.Count > 0) flpActions.Controls[0].Dispose();
    pnlCard.Visible = inDungeon;
    if (inDungeon)
    {
      Card card = dungeon.CurrentCard;
      lblDungeon.Text = dungeon.ToString();
      lblCardName.Text = card.name;
      picCard.Image = card.image == null ? null : (Image)Resources.ResourceManager.GetObject(card.image);
      lblDescription.Text = card.GetDescription();
      if (Player.alive)
      {
        foreach (PlayerActions act in card.allowedActions)
        {
          Button b = new Button();
          b.Text = act.ToString();
          b.Tag = act;
          b.Click += new EventHandler(btnAction_Click);
          flpActions.Controls.Add(b);
        }
      }
    }
    else
    {
      lblDungeon.Text = "The Village";
    }
    btnEnter.Enabled = !inDungeon && Player.alive;

    int chosen = lstSpells.SelectedIndex;
    lstSpells.Items.Clear();
    foreach (Spell s in Player.spells) lstSpells.Items.Add(String.Format("{0} (level {1})", s.name, s.level));
    if (chosen < lstSpells.Items.Count) lstSpells.SelectedIndex = chosen;
    lstSpells_SelectedIndexChanged(lstSpells, EventArgs.Empty);
    lstStore.Items.Clear();
    foreach (StoreItem item in store) lstStore.Items.Add(item);
    lblStore.Visible = lstStore.Visible = btnBuy.Visible = !inDungeon;
    txtLog.Text = log;
    DrawMap();
  }

  //draws the cards the party has seen or explored, and marks the party's card
  void DrawMap()
  {
    Bitmap map = new Bitmap(picMap.Width, picMap.Height);
    if (dungeon != null)
    {
      int minX = 0, maxX = 0, minY = 0, maxY = 0;
      foreach (Card c in dungeon.cards)
      {
        minX = Math.Min(minX, c.x);
        maxX = Math.Max(maxX, c.x);
        minY = Math.Min(minY, c.y);
        maxY = Math.Max(maxY, c.y);
      }
      int size = Math.Min(20, Math.Min(map.Width / (maxX - minX + 1), map.Height / (maxY - minY + 1)));
      using (Graphics g = Graphics.FromImage(map))
      {
        foreach (Card c in dungeon.cards)
        {
          if (!c.seen && !c.explored) continue;
          Brush brush = c.explored ? Brushes.White : Brushes.Gray;
          if (c == dungeon.CurrentCard) brush = Brushes.Red;
          g.FillRectangle(brush, (c.x - minX) * size + 1, (c.y - minY) * size + 1, size - 2, size - 2);
        }
      }
    }
    if (picMap.Image != null) picMap.Image.Dispose();
    picMap.Image = map;
  }

  private void btnEnter_Click(object sender, EventArgs e)
  {
    EnterDungeon();
  }

  private void lstSpells_SelectedIndexChanged(object sender, EventArgs e)
  {
    int i = lstSpells.SelectedIndex;
    lblSpellHelp.Text = i < 0 ? "" : Player.spells[i].GetHelpText();
    btnCast.Enabled = dungeon != null && Player.alive && i >= 0;
  }

  private void btnCast_Click(object sender, EventArgs e)
  {
    if (lstSpells.SelectedIndex >= 0) Cast(Player.spells[lstSpells.SelectedIndex]);
  }

  private void btnBuy_Click(object sender, EventArgs e)
  {
    if (lstStore.SelectedItem != null) Buy((StoreItem)lstStore.SelectedItem);
  }

  private void btnAction_Click(object sender, EventArgs e)
  {
    DoAction((PlayerActions)((Button)sender).Tag);
  }
}
}
