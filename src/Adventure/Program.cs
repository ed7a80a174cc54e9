using System;
using System.Windows.Forms;

namespace Adventure
{
static class Program
{
  //starts the game window
  [STAThread]
  static void Main()
  {
    //the sounds are copied beside the program, so they are found from any current folder
    Defiance.Sound.path = AppDomain.CurrentDomain.BaseDirectory;
    Application.EnableVisualStyles();
    Application.SetCompatibleTextRenderingDefault(false);
    Application.Run(new frmMain());
  }
}
}
