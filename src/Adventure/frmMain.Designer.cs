using System.Drawing;
using System.Windows.Forms;

namespace Adventure
{
partial class frmMain
{
  private System.ComponentModel.IContainer components = null;

  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  //lays out the controls of the window
  private void InitializeComponent()
  {
    this.picMain = new PictureBox();
    this.lblDungeon = new Label();
    this.pnlStatus = new Panel();
    this.lblStatus = new Label();
    this.picMap = new PictureBox();
    this.pnlCard = new Panel();
    this.lblCardName = new Label();
    this.picCard = new PictureBox();
    this.lblDescription = new Label();
    this.flpActions = new FlowLayoutPanel();
    this.btnEnter = new Button();
    this.txtLog = new TextBox();
    this.lblSpells = new Label();
    this.lstSpells = new ListBox();
    this.lblSpellHelp = new Label();
    this.btnCast = new Button();
    this.lblStore = new Label();
    this.lstStore = new ListBox();
    this.btnBuy = new Button();
    this.pnlStatus.SuspendLayout();
    this.pnlCard.SuspendLayout();
    this.SuspendLayout();

    //picture of the village, the dungeon or the party's death
    this.picMain.Location = new Point(10, 10);
    this.picMain.Size = new Size(320, 200);
    this.picMain.SizeMode = PictureBoxSizeMode.StretchImage;
    this.picMain.Name = "picMain";

    this.lblDungeon.Location = new Point(10, 215);
    this.lblDungeon.Size = new Size(320, 20);
    this.lblDungeon.Font = new Font(this.Font, FontStyle.Bold);
    this.lblDungeon.Name = "lblDungeon";

    //status panel
    this.pnlStatus.BackgroundImageLayout = ImageLayout.Stretch;
    this.pnlStatus.Location = new Point(10, 240);
    this.pnlStatus.Size = new Size(320, 160);
    this.pnlStatus.Name = "pnlStatus";
    this.pnlStatus.Controls.Add(this.lblStatus);
    this.lblStatus.BackColor = Color.Transparent;
    this.lblStatus.Location = new Point(10, 10);
    this.lblStatus.Size = new Size(300, 140);
    this.lblStatus.Name = "lblStatus";

    //map of the cards the party has seen
    this.picMap.BackColor = Color.Black;
    this.picMap.Location = new Point(10, 410);
    this.picMap.Size = new Size(320, 200);
    this.picMap.Name = "picMap";

    //card panel
    this.pnlCard.BackgroundImageLayout = ImageLayout.Stretch;
    this.pnlCard.Location = new Point(340, 10);
    this.pnlCard.Size = new Size(300, 400);
    this.pnlCard.Name = "pnlCard";
    this.pnlCard.Controls.Add(this.lblCardName);
    this.pnlCard.Controls.Add(this.picCard);
    this.pnlCard.Controls.Add(this.lblDescription);
    this.lblCardName.BackColor = Color.Transparent;
    this.lblCardName.Location = new Point(10, 10);
    this.lblCardName.Size = new Size(280, 24);
    this.lblCardName.Font = new Font(this.Font.FontFamily, 12, FontStyle.Bold);
    this.lblCardName.Name = "lblCardName";
    this.picCard.Location = new Point(20, 40);
    this.picCard.Size = new Size(260, 140);
    this.picCard.SizeMode = PictureBoxSizeMode.StretchImage;
    this.picCard.Name = "picCard";
    this.lblDescription.BackColor = Color.Transparent;
    this.lblDescription.Location = new Point(10, 190);
    this.lblDescription.Size = new Size(280, 200);
    this.lblDescription.Name = "lblDescription";

    //one button per action of the current card
    this.flpActions.Location = new Point(340, 420);
    this.flpActions.Size = new Size(300, 150);
    this.flpActions.Name = "flpActions";

    this.btnEnter.Location = new Point(340, 580);
    this.btnEnter.Size = new Size(300, 30);
    this.btnEnter.Text = "Enter a Dungeon";
    this.btnEnter.Name = "btnEnter";
    this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);

    //messages since the party arrived on its card
    this.txtLog.Location = new Point(650, 10);
    this.txtLog.Size = new Size(240, 200);
    this.txtLog.Multiline = true;
    this.txtLog.ReadOnly = true;
    this.txtLog.ScrollBars = ScrollBars.Vertical;
    this.txtLog.Name = "txtLog";

    //the party's spells
    this.lblSpells.Location = new Point(650, 220);
    this.lblSpells.Size = new Size(240, 18);
    this.lblSpells.Text = "Spells";
    this.lblSpells.Name = "lblSpells";
    this.lstSpells.Location = new Point(650, 240);
    this.lstSpells.Size = new Size(240, 95);
    this.lstSpells.Name = "lstSpells";
    this.lstSpells.SelectedIndexChanged += new System.EventHandler(this.lstSpells_SelectedIndexChanged);
    this.lblSpellHelp.Location = new Point(650, 340);
    this.lblSpellHelp.Size = new Size(240, 60);
    this.lblSpellHelp.Name = "lblSpellHelp";
    this.btnCast.Location = new Point(650, 405);
    this.btnCast.Size = new Size(240, 28);
    this.btnCast.Text = "Cast";
    this.btnCast.Name = "btnCast";
    this.btnCast.Click += new System.EventHandler(this.btnCast_Click);

    //the village store
    this.lblStore.Location = new Point(650, 450);
    this.lblStore.Size = new Size(240, 18);
    this.lblStore.Text = "Store";
    this.lblStore.Name = "lblStore";
    this.lstStore.Location = new Point(650, 470);
    this.lstStore.Size = new Size(240, 100);
    this.lstStore.Name = "lstStore";
    this.btnBuy.Location = new Point(650, 580);
    this.btnBuy.Size = new Size(240, 30);
    this.btnBuy.Text = "Buy";
    this.btnBuy.Name = "btnBuy";
    this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);

    this.ClientSize = new Size(900, 620);
    this.Controls.Add(this.picMain);
    this.Controls.Add(this.lblDungeon);
    this.Controls.Add(this.pnlStatus);
    this.Controls.Add(this.picMap);
    this.Controls.Add(this.pnlCard);
    this.Controls.Add(this.flpActions);
    this.Controls.Add(this.btnEnter);
    this.Controls.Add(this.txtLog);
    this.Controls.Add(this.lblSpells);
    this.Controls.Add(this.lstSpells);
    this.Controls.Add(this.lblSpellHelp);
    this.Controls.Add(this.btnCast);
    this.Controls.Add(this.lblStore);
    this.Controls.Add(this.lstStore);
    this.Controls.Add(this.btnBuy);
    this.FormBorderStyle = FormBorderStyle.FixedSingle;
    this.MaximizeBox = false;
    this.Name = "frmMain";
    this.Text = "Archmage";
    this.pnlStatus.ResumeLayout(false);
    this.pnlCard.ResumeLayout(false);
    this.ResumeLayout(false);
    this.PerformLayout();
  }

  private PictureBox picMain;
  private Label lblDungeon;
  private Panel pnlStatus;
  private Label lblStatus;
  private PictureBox picMap;
  private Panel pnlCard;
  private Label lblCardName;
  private PictureBox picCard;
  private Label lblDescription;
  private FlowLayoutPanel flpActions;
  private Button btnEnter;
  private TextBox txtLog;
  private Label lblSpells;
  private ListBox lstSpells;
  private Label lblSpellHelp;
  private Button btnCast;
  private Label lblStore;
  private ListBox lstStore;
  private Button btnBuy;
}
}
