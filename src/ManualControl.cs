using System.Windows.Forms;

namespace PelteVik
{
    /// <summary>
    /// Classe d'un contrôle utilisateur pour le mode manuel
    /// </summary>
    public partial class ManualControl : UserControl
    {
        /// <summary>
        /// Contructeur
        /// </summary>
        public ManualControl()
        {
            InitializeComponent();
            // Called after InitializeComponent so the culture is applied once the controls exist.
            Program.ApplyUICulture();
        }
    }
}
