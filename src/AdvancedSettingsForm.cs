using System.Windows.Forms;
using System.IO.Ports;

using PelteVik.Properties;

namespace PelteVik
{
    /// <summary>
    /// Formulaire pour changer les parametres avances
    /// </summary>
    public partial class AdvancedSettingsForm : Form
    {
        /// <summary>
        /// Main form given at construction.
        /// </summary>
        DefaultForm ownerForm;

        /// <summary>
        /// Contructeur
        /// </summary>
        /// <param name="_form">La form principale</param>
        public AdvancedSettingsForm(DefaultForm _form)
        {
            InitializeComponent();
            ownerForm = _form;

            BackgroundImage = Resources.fond_settings;            
        }

        /// <summary>
        /// Enregistre l'état des contrôles dans la structure des paramètres avancés
        /// </summary>
        /// <param name="settings">La structure des paramètres avancés</param>
        public void SaveComponentSettings(AdvancedSettings settings)
        {            
            // Writes into the caller's object; the form itself keeps nothing but the check box
            // states.
            settings.DaylightSaving = checkBoxDaylightSaving.Checked; //activer le changement d'heure automatique
            settings.InvertPWM = checkBoxInvertPWM.Checked; //inverser les valeurs pwm            
        }

        /// <summary>
        /// Applique les paramètres avancés dans les contrôles
        /// </summary>
        /// <param name="settings">La structure des paramètres avancés</param>
        public void LoadComponentSettings(AdvancedSettings settings)
        {
            // Replaces the designer default, where daylight saving starts checked, with the stored
            // value.
            checkBoxDaylightSaving.Checked = settings.DaylightSaving;
            checkBoxInvertPWM.Checked = settings.InvertPWM;
        }

        /// <summary>
        /// L'événement est traité par un gestionnaire d'événements pour être sûr que la form n'est pas fermée mais cachée, pour ne pas perdre les paramètres en cours
        /// </summary>
        private void AdvancedSettingsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only a user close becomes a hide; closes for Windows shutdown or application exit go
            // through, so the program can still end.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // A modal form is let close, which hides it too: Mono leaves the main window
                // disabled after a cancelled modal close.
                e.Cancel = !Modal;
                Hide();
            }
        }

        /// <summary>
        /// Retourne la structure AdvancedParamBinarize à partir des informations des contrôles du formulaire
        /// </summary>
        /// <returns>La structure AdvancedParamBinarize</returns>
        public AdvancedParamBinarize GetBinarizeStruct()
        {
            AdvancedParamBinarize st = new AdvancedParamBinarize();
            // Reads the check boxes directly, so the result matches the screen even if
            // SaveComponentSettings was not called. Each flag goes out as a short: 1 when checked,
            // 0 otherwise.
            st.daylightSavingMode = (short)(checkBoxDaylightSaving.Checked ? 1 : 0);
            st.invertPWM = (short)(checkBoxInvertPWM.Checked ? 1 : 0);
            return st;
        }
    }
}
