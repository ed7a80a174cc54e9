using System;
using System.Drawing;
using System.Windows.Forms;
using Archmage;
using Archmage.Properties;

namespace Adventure
{
//main window of the game: shows the dungeon being played and takes the party's actions
public partial class frmMain : Form
{
  //the dungeon being played
  public static Dungeon dungeon;
  //messages since the party arrived on its card
  public static string log = "";

  public frmMain()
  {
    InitializeComponent();
    pnlStatus.BackgroundImage = Resources.progress_panel;
    pnlCard.BackgroundImage = Resources.card_panel;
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
    if (act == PlayerActions.North) dungeon.MoveForward(Direction.North);
    if (act == PlayerActions.South) dungeon.MoveForward(Direction.South);
    if (act == PlayerActions.East) dungeon.MoveForward(Direction.East);
    if (act == PlayerActions.West) dungeon.MoveForward(Direction.West);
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

    foreach (Control c in flpActions.Controls) c.Dispose();
    flpActions.Controls.Clear();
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

  private void btnAction_Click(object sender, EventArgs e)
  {
    DoAction((PlayerActions)((Button)sender).Tag);
  }
}
}
