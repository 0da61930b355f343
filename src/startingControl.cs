using System.Windows.Forms;

namespace PelteVik
{
    /// <summary>
    /// Controle du mode starting paramètrer et visionner le mode de démarrage
    /// </summary>
    public partial class StartingControl : UserControl
    {
        public StartingControl()
        {
            InitializeComponent();
            // Applied after the designer controls are built, as in ForceControl.
            Program.ApplyUICulture();
        }
    }
}
