/*
 * Runs the main window: a step-by-step wizard whose screens are user controls swapped into one
 * panel, plus menus that open device dialogs. SetState indexes the parallel userControlList and
 * backgroundImages lists by eRunMode value, so their order must match the enum. Device discovery
 * goes through PrisalinBoxSearchClass: UpdateSearchState starts a search, PrisalinBoxSearchFinish
 * receives the results, and each state change hands the current device to the device-aware
 * sub-forms and enables or disables menus. Settings pass between the controls and a
 * BasePrisalinBoxSettings object, which is kept as user settings on close and written to or read
 * from XML files on request.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using PelteVik.Properties;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace PelteVik
{
    /// <summary>
    /// Creates its sub-forms and step controls once in the constructor and reuses them, so their
    /// state carries across dialog openings and screen changes.
    /// </summary>
    public class DefaultForm : Form
    {
        private const string c_currentPrisalinBoxVersion = "3.8";
        public const byte c_minFirmwareVersion = 16;

        /*************************************/
        /***** Boitier détecté en USB/BT *****/
        /*************************************/
        private enum eSearchState
        {
            /// <summary>
            /// A search is running; the search button stays disabled.
            /// </summary>
            eSearch,
            /// <summary>
            /// A device was selected and reports IsOk.
            /// </summary>
            eFound,
            /// <summary>
            /// No device was found, none was selected, or the selected one does not report IsOk.
            /// </summary>
            eNotFound
        }

        /***************************************/
        /***** Mode de fonctionnement PC/BT ****/
        /***************************************/
        private enum eRunMode
        {
            /// <summary>
            /// Each value from here to eSaveMode is also the index into userControlList and
            /// backgroundImages, and Next and Previous move by adding or subtracting one, so
            /// reordering members changes the wizard order.
            /// </summary>
            eStarting,
            eManual,
            eCurveMode,
            eChronotimer,
            eForceMode,
            eSaveMode,
            /// <summary>
            /// Has no screen: SetState closes the form when this mode is reached, which happens by
            /// pressing Next on the save screen.
            /// </summary>
            eExitMode,

            /// <summary>
            /// Not a screen; marks "nothing shown yet" in currentMode, and as a SetState argument
            /// it only removes the current control.
            /// </summary>
            eModeCount
        };
        /// <summary>
        /// Starts at eModeCount so the first SetState call skips removing a previous control.
        /// </summary>
        private eRunMode currentMode = eRunMode.eModeCount;

        /*****************************************/
        /**** CONTRUCTION DU CONTENEUR PRINCIPAL */
        /*****************************************/
        private List<UserControl> userControlList = new List<UserControl>();
        /// <summary>
        /// Filled in the constructor in eRunMode order, six images for the six screens from
        /// eStarting to eSaveMode.
        /// </summary>
        private List<Image> backgroundImages = new List<Image>();

        /************************************/
        /**** CONTROLE DES CIRCUITS         */
        /************************************/
        private RelaisControl relaisControl = new RelaisControl();
        /// <summary>
        /// The relais and force controls are kept in fields as well as in the list because
        /// SetState, the save dialog and the settings methods call them directly.
        /// </summary>
        private ForceControl forceControl = new ForceControl();

        /****************************************/
        /**** CONTROL PANNEL   FONCTIONS *********/
        /****************************************/
        public DefaultForm()
        {
            // Must run first: the buttons, link and menu items set up below are created here.
            InitializeComponent();

            StartPosition = FormStartPosition.CenterScreen;
            // The title shows c_currentPrisalinBoxVersion.
            Text = "Prisalin-Box v" + c_currentPrisalinBoxVersion;

            // Creation des sous formulaires
            expertForm = new ExpertForm(this);
            // Every sub-form is built before LoadSettings, which writes saved values into them,
            // and before UpdateSearchState, which reads the Bluetooth name and code from
            // bTSettingsForm.
            expertForm.StartPosition = FormStartPosition.CenterParent;

            bTSettingsForm = new BluetoothSettingsForm(this);
            bTSettingsForm.StartPosition = FormStartPosition.CenterParent;

            flashForm = new FlashForm(this);
            flashForm.StartPosition = FormStartPosition.CenterParent;

            monitorForm = new MonitorForm(this);
            monitorForm.StartPosition = FormStartPosition.CenterParent;

            advancedSettingsForm = new AdvancedSettingsForm(this);
            advancedSettingsForm.StartPosition = FormStartPosition.CenterParent;

            testModeForm = new TestModeForm(this);
            testModeForm.StartPosition = FormStartPosition.CenterParent;

            pwmSettingsForm = new PWMScaleSettingsForm(this);
            pwmSettingsForm.StartPosition = FormStartPosition.CenterParent;

            // Controle
            curveControl = new CurveControl(this);

            // Construction des UserControls
            userControlList.Add(new StartingControl());
            // Screens are added in eRunMode order: eStarting, eManual, eCurveMode, eChronotimer,
            // eForceMode, eSaveMode; the relais control sits at the eChronotimer index.
            userControlList.Add(new ManualControl());

            userControlList.Add(curveControl);
            userControlList.Add(relaisControl);
            userControlList.Add(forceControl);

            userControlList.Add(new SaveControl());

            // Any culture string containing "en", such as "en-US", gets the English backgrounds;
            // anything else, such as "fr-FR", gets the French ones.
            if (Program.forceCulture.Contains("en"))
            {
                backgroundImages.Add(Resources.fond_acceuil);
                backgroundImages.Add(Resources.fond_manual);
                backgroundImages.Add(Resources.fond_canal);
                backgroundImages.Add(Resources.fond_relais);
                backgroundImages.Add(Resources.fond_force);
                backgroundImages.Add(Resources.fond_save_done);
            }
            else
            {
                backgroundImages.Add(Resources.fond_acceuil_fr);
                backgroundImages.Add(Resources.fond_manual_fr);
                backgroundImages.Add(Resources.fond_canal_fr);
                backgroundImages.Add(Resources.fond_relais_fr);
                backgroundImages.Add(Resources.fond_force_fr);
                backgroundImages.Add(Resources.fond_save_done_fr);
            }

            // Runs after every control and sub-form above exists, since it pushes the stored
            // settings into each of them.
            LoadSettings();

            Icon = Resources.PrisalinBox;

            Program.ApplyUICulture();

            btPrevious.Text = Strings.resources.PreviousButton;
            btStart.Text = Strings.resources.StartupButton;

            btNext    .Enabled = true;
            btNext    .BackColor = Color.LightGreen;

            //prepare link for end use
            linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
            linkLabel.Text = Strings.resources.PrisalinBoxURL;

            // On recupere le mode expert
            bool bExpertMode = Convert.ToBoolean(ConfigurationManager.AppSettings["ExpertMode"]) || Program.ExpertMode;

            linkLabel.Links[0].LinkData = ConfigurationManager.AppSettings["PrisalinBoxLink"];

            // Convert.ToBoolean returns false for a missing setting, so the Expert menu appears
            // only when the setting holds a true value or Program.ExpertMode is set.
            expertToolStripMenuItem.Visible = bExpertMode;

            PrisalinBoxDevice = new PrisalinBoxSearchClass.PrisalinBoxDevice();
            // Creation de l'objet de recherche
            PrisalinBoxSearching = new PrisalinBoxSearchClass();
            // The search reports back through this event, which hands PrisalinBoxSearchFinish the
            // list of devices found.
            PrisalinBoxSearching.PrisalinBoxSearchingFinished += new PrisalinBoxSearchClass.PrisalinBoxSearchingFinish(PrisalinBoxSearchFinish);

            // Starts a search at once; currentMode is still eModeCount here, so the force-screen
            // branches in UpdateSearchState change nothing.
            UpdateSearchState(eSearchState.eSearch);

            // On positionne sur le mode par defaut
            SetState(eRunMode.eStarting);
        }

        /**************************************/
        /***** FONCTIONS PERSONNALISÉES *******/
        /**************************************/

        // Fonction de mise à jour de l'état
        private void UpdateSearchState(eSearchState e)
        {
            // Drives the search button, the status picture, the Save button on the force step and
            // the device menus from one search state. It must run again whenever PrisalinBoxDevice
            // changes.
            if (e == eSearchState.eFound)
            {
                btSearchPrisalinBox.Enabled = true;

                // Enable the Save mode only when the device have been found
                if (currentMode == eRunMode.eForceMode)
                {
                    // On the force screen Next acts as the Save button, so it becomes usable only
                    // once a device is connected.
                    btNext.Enabled = true;
                    btNext.BackColor = Color.Orange;
                }

                // The picture shows the link type of the connected device, Bluetooth or USB.
                pictureBoxSearch.Image = PrisalinBoxDevice.IsBluetooth() ? Resources.prisalin_bt : Resources.prisalin_usb;
                btSearchPrisalinBox.Text = "  Prisalin-Box connecté";
            }
            else if (e == eSearchState.eNotFound)
            {
                btSearchPrisalinBox.Enabled = true;

                pictureBoxSearch.Image = Resources.notfound;
                btSearchPrisalinBox.Text = "  Rechercher un boitier Prisalin-Box";
            }
            else if (e == eSearchState.eSearch)
            {
                // Recherche de l'objet USB/BT
                PrisalinBoxDevice.Close();

                // The Bluetooth name and code set in the Bluetooth settings form go to the search
                // together with the two USB filter methods below.
                string btName = bTSettingsForm.GetBluetoothName();
                string btPin = bTSettingsForm.GetBluetoothCode();
                PrisalinBoxSearching.StartSearch(btName, btPin, USBFTDIDeviceSelectDelegate, USBDefaultDeviceSelectDelegate);

                // Stays disabled until PrisalinBoxSearchFinish reports eFound or eNotFound.
                btSearchPrisalinBox.Enabled = false;

                pictureBoxSearch.Image = Resources.wait_animated;
                btSearchPrisalinBox.Text = "  Recherche en cours";
            }

            // A search also disables Save on the force screen, since the device was just closed.
            if (e == eSearchState.eNotFound || e == eSearchState.eSearch)
            {
                // Disable the Save mode is no device is find
                if (currentMode == eRunMode.eForceMode)
                {
                    btNext.Enabled = false;
                    btNext.BackColor = Color.LightGray;
                }
            }

            // Update all other forms
            flashForm.SetPrisalinBoxDevice(PrisalinBoxDevice);
            // These six sub-forms get the current device object on every state change, including
            // the closed one during a search, so after a new selection each holds the new device.
            testModeForm.SetPrisalinBoxDevice(PrisalinBoxDevice);
            bTSettingsForm.SetPrisalinBoxDevice(PrisalinBoxDevice);
            expertForm.SetPrisalinBoxDevice(PrisalinBoxDevice);
            monitorForm.SetPrisalinBoxDevice(PrisalinBoxDevice);
            pwmSettingsForm.SetPrisalinBoxDevice(PrisalinBoxDevice);

            // Bluetooth settings and Flash need a connected USB device; Monitoring, Diagnostic and
            // PWM settings accept either link. All five are off during a search and when nothing
            // is found.
            bluetoothToolStripMenuItem.Enabled = (e == eSearchState.eFound && PrisalinBoxDevice.IsOk() && !PrisalinBoxDevice.IsBluetooth());
            flashToolStripMenuItem.Enabled = (e == eSearchState.eFound && PrisalinBoxDevice.IsOk() && !PrisalinBoxDevice.IsBluetooth());
            monitoringToolStripMenuItem.Enabled = (e == eSearchState.eFound && PrisalinBoxDevice.IsOk());
            diagnotiqueToolStripMenuItem.Enabled = (e == eSearchState.eFound && PrisalinBoxDevice.IsOk());
            réglagesPWMFreqToolStripMenuItem.Enabled = (e == eSearchState.eFound && PrisalinBoxDevice.IsOk());
        }

        // Fonction appelé lorsque la recherche de lumibox est terminé
        private void PrisalinBoxSearchFinish(List<PrisalinBoxSearchClass.PrisalinBoxDevice> foundDevices)
        {
            // The search results are kept in PrisalinBoxFoundDevices until the next search
            // finishes.
            PrisalinBoxFoundDevices = foundDevices;
            if (PrisalinBoxFoundDevices.Count == 0)
            {
                // With no device found the state goes to eNotFound, and the IsOk check below still
                // runs on the current device object.
                UpdateSearchState(eSearchState.eNotFound);
            }
            else
            {
                // The selector dialog is modal; when nothing is picked it returns null and the
                // previous device object, closed when the search started, stays in place.
                DeviceSelectorForm selectorForm = new DeviceSelectorForm(PrisalinBoxFoundDevices);

                selectorForm.StartPosition = FormStartPosition.CenterParent;
                selectorForm.ShowDialog();

                if (selectorForm.GetConnectedPrisalinBoxDevice() != null)
                {
                    PrisalinBoxDevice = selectorForm.GetConnectedPrisalinBoxDevice();
                }
            }

            // The final state depends only on whether the current device reports IsOk, whichever
            // branch ran above.
            if (PrisalinBoxDevice.IsOk() == true)
            {
                UpdateSearchState(eSearchState.eFound);
            }
            else
            {
                UpdateSearchState(eSearchState.eNotFound);
            }
        }

        /// <summary>
        /// USB filter for FTDI devices: the FTDI_Device_Id setting is a ';'-separated list of
        /// hexadecimal ids, each parsed in base 16 and compared to deviceId. For example the value
        /// "1A;2B" accepts ids 26 and 43 and rejects every other id.
        /// </summary>
        private bool USBFTDIDeviceSelectDelegate(uint deviceId)
        {
            string usbDeviceFilter = ConfigurationManager.AppSettings["FTDI_Device_Id"];

            List<string> usbFilterSplit = new List<string>(usbDeviceFilter.Split(';'));

            // Check all id present
            for (int i = 0; i < usbFilterSplit.Count; ++i)
            {
                // An entry that is not valid hexadecimal makes Convert.ToUInt32 throw a
                // FormatException.
                if (deviceId == Convert.ToUInt32(usbFilterSplit[i], 16))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// USB filter for other devices: Default_Device_Id lists vendor and product ids in pairs as
        /// "vid;pid;vid;pid", and a device matches when its id string contains
        /// "vid_&lt;vid&gt;&amp;pid_&lt;pid&gt;". The pair "1A2B;3C4D" builds
        /// "vid_1A2B&amp;pid_3C4D".
        /// </summary>
        private bool USBDefaultDeviceSelectDelegate(string deviceId)
        {
            string usbDeviceFilter = ConfigurationManager.AppSettings["Default_Device_Id"];

            List<string> usbFilterSplit = new List<string>(usbDeviceFilter.Split(';'));

            // Check all id present
            for (int i = 0; i < usbFilterSplit.Count; i += 2)
            {
                // Entries are read two at a time, so the setting needs an even count; Contains
                // compares case-sensitively, so the ids must use the same letter case as the
                // device id string.
                string fulId = "vid_" + usbFilterSplit[i] + "&pid_" + usbFilterSplit[i + 1];

                if (deviceId.Contains(fulId))
                {
                    return true;
                }
            }

            return false;
        }

        // Mise à jour de l'état de l'interface principale
        private void SetState(eRunMode nextMode)
        {
            // Removes the screen now shown, if any; eModeCount in currentMode means none has been
            // shown yet.
            if (currentMode != eRunMode.eModeCount &&
                panelContent.Controls.Contains(userControlList[(int)currentMode]))
            {
                panelContent.Controls.Remove(userControlList[(int)currentMode]);
            }

            // eModeCount as the target only clears the panel and leaves currentMode unchanged.
            if (nextMode == eRunMode.eModeCount)
                return;

            currentMode = nextMode;

            // On quitte l'application
            if (currentMode == eRunMode.eExitMode)
            {
                // Closing raises FormClosing, which saves the settings and releases the device.
                Close();
                return;
            }

            // Only eStarting through eSaveMode reach this index, matching the six entries in each
            // list.
            UserControl ctrl = userControlList[(int)currentMode];

            // Add control and init panel coordinate
            panelContent.Controls.Add(ctrl);
            ctrl.Enabled = true;
            ctrl.Visible = true;
            ctrl.BringToFront();

            // Centres the control in the panel with integer division. With the 865 by 344 panel
            // and a 400 by 200 control, the location is (432 - 200, 172 - 100) = (232, 72).
            ctrl.Location = new System.Drawing.Point(this.panelContent.ClientSize.Width / 2 - ctrl.Size.Width / 2,
                                                     this.panelContent.ClientSize.Height / 2 - ctrl.Size.Height / 2);

            // Mise à jour du fond
            BackgroundImage = backgroundImages[(int)currentMode];

            // Special pour le mode Relais
            if (currentMode == eRunMode.eChronotimer)
            {
                // The relais screen is initialised again every time it is entered, not only the
                // first time.
                relaisControl.Init();
            }

            // Start shows only on the first screen, Next on every later screen, and Previous from
            // eCurveMode on, so Previous never goes below eManual.
            btStart.Visible = currentMode < eRunMode.eManual;
            btNext.Visible = currentMode >= eRunMode.eManual;
            btPrevious.Visible = currentMode > eRunMode.eManual;

            // Any earlier save dialog is closed on each screen change before a new one may open.
            if (m_ctrlSave != null)
            {
                m_ctrlSave.Close();
            }

            if (currentMode == eRunMode.eSaveMode)
            {
                // The save dialog receives the device and every control and sub-form holding
                // settings; ShowDialog blocks until it closes.
                m_ctrlSave = new SaveForm(PrisalinBoxDevice, curveControl, relaisControl, forceControl, expertForm, bTSettingsForm, advancedSettingsForm);
                m_ctrlSave.ShowDialog(this);

                // After saving, Next becomes the red Exit button; pressing it moves to eExitMode,
                // which closes the form.
                btNext.Text = Strings.resources.ExitButton;
                btNext.BackColor = Color.Red;
            }
            else if (currentMode == eRunMode.eForceMode)
            {
                // On the force screen Next becomes Save, enabled only while the device reports
                // IsOk; UpdateSearchState keeps it in step if the connection changes while this
                // screen is shown.
                btNext.Enabled = PrisalinBoxDevice.IsOk();
                btNext.Text = Strings.resources.SaveButton;
                btNext.BackColor = btNext.Enabled ? Color.Orange : Color.Gray;
            }
            else
            {
                btNext.Enabled = true;
                btNext.Text = Strings.resources.NextButton;
                btNext.BackColor = btNext.Enabled ? Color.LightGreen : Color.Gray;
            }
        }

        private void btManual_Click(object sender, EventArgs e)
        {
            SetState(eRunMode.eManual);
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // Moves one screen forward by enum arithmetic; from eSaveMode this gives eExitMode.
            SetState(currentMode + 1);
        }

        private void buttonPrevious_Click(object sender, EventArgs e)
        {
            // Reachable only from eCurveMode onward, since btPrevious is hidden on the first two
            // screens.
            SetState(currentMode - 1);
        }

        private void btForceMode_Click(object sender, EventArgs e)
        {
            SetState(eRunMode.eForceMode);
        }

        private void btChronoTimer_Click(object sender, EventArgs e)
        {
            SetState(eRunMode.eChronotimer);
        }

        private void btStartup_Click(object sender, EventArgs e)
        {
            SetState(eRunMode.eStarting);
        }

        // For Test Only
        public ExpertForm GetExpertControl()
        {
            return expertForm;
        }


        // On sauvegarde la configuration
        private void DefaultForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are read from the controls while they still exist, then the device and the
            // search are shut down.
            SaveSettings();

            // Close FTDI
            PrisalinBoxDevice.Close();

            // Close search object
            PrisalinBoxSearching.Stop();
        }

        /// <summary>
        /// Copies the current values of every control and sub-form into baseSettings; the curve
        /// control fills one slot per channel index 0 to 3.
        /// </summary>
        private void SaveSettings(BasePrisalinBoxSettings baseSettings)
        {
            // Exactly four channel slots, matching the BasePrisalinBoxSettings constructor. A
            // loaded file with fewer slots makes this indexing throw.
            for (int i = 0; i < 4; i++)
            {
                curveControl.SaveComponentSettings(baseSettings.CanalControlSettings[i], i);
            }
            forceControl.SaveComponentSettings(baseSettings.ForceControlSettings);
            relaisControl.SaveComponentSettings(baseSettings.RelaisControlSettings);
            expertForm.SaveComponentSettings(baseSettings.ExpertSettings);
            bTSettingsForm.SaveComponentSettings(baseSettings.BluetoothSettings);
            advancedSettingsForm.SaveComponentSettings(baseSettings.AdvancedSettings);
            pwmSettingsForm.SaveComponentSettings(baseSettings.PwmScaleSettings);
        }

        private void SaveSettings()
        {
            // Pulls the on-screen values into the stored BaseSettings object before it is written
            // out.
            SaveSettings(settings.BaseSettings);
            // Set back through the property: Mono writes a setting still holding its default
            // instance as empty, however that instance was changed.
            settings.BaseSettings = settings.BaseSettings;
            settings.Save();
        }

        /// <summary>
        /// Mirror of SaveSettings(BasePrisalinBoxSettings): pushes each part of baseSettings into
        /// its control, with the same four channel slots.
        /// </summary>
        private void LoadSettings(BasePrisalinBoxSettings baseSettings)
        {
            for (int i = 0; i < 4; i++)
            {
                curveControl.LoadComponentSettings(baseSettings.CanalControlSettings[i], i);
            }
            forceControl.LoadComponentSettings(baseSettings.ForceControlSettings);
            relaisControl.LoadComponentSettings(baseSettings.RelaisControlSettings);
            expertForm.LoadComponentSettings(baseSettings.ExpertSettings);
            bTSettingsForm.LoadComponentSettings(baseSettings.BluetoothSettings);
            advancedSettingsForm.LoadComponentSettings(baseSettings.AdvancedSettings);
            pwmSettingsForm.LoadComponentSettings(baseSettings.PwmScaleSettings);
        }
       
        private void LoadSettings()
        {
            // Uses the stored user settings; the constructor calls it once at start-up.
            LoadSettings(settings.BaseSettings);
        }


        private void btExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btSearchPrisalinBox_Click(object sender, EventArgs e)
        {
            UpdateSearchState(eSearchState.eSearch);
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData comes from the PrisalinBoxLink setting; when that setting is missing it is
            // null and the click does nothing.
            string linkUrl = e.Link.LinkData as string;
            if (linkUrl != null)
            {
                //Windows 7
                try
                {
                    Process.Start("http://" + linkUrl);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // Mono cannot open an address itself: the desktop's opener is asked instead.
                    Process.Start("xdg-open", "http://" + linkUrl);
                }
            }
        }

        private void monitoringToolStripMenuItem_Click(object sender, EventArgs e)
        {
            monitorForm.ShowDialog();
        }

        private void bluetoothToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bTSettingsForm.ShowDialog();
        }

        private void flashToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The flash dialog is modal; after it closes, a new search starts if NeedRefresh
            // returns true, which first closes the current device.
            flashForm.ShowDialog();

            if (flashForm.NeedRefresh() == true)
            {
                UpdateSearchState(eSearchState.eSearch);
            }
        }

        private void expertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            expertForm.ShowDialog();
        }

        private void reglagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            advancedSettingsForm.ShowDialog();
        }

        private void diagnotiqueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            testModeForm.ShowDialog();
        }

        private void réglagesPWMFreqToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pwmSettingsForm.ShowDialog();
        }

        /// <summary>
        /// Sub-forms created once in the constructor and shown as modal dialogs from the menu
        /// handlers.
        /// </summary>
        private ExpertForm expertForm;
        private BluetoothSettingsForm bTSettingsForm;
        private FlashForm flashForm;
        private MonitorForm monitorForm;
        private AdvancedSettingsForm advancedSettingsForm;
        private CurveControl curveControl;
        private PWMScaleSettingsForm pwmSettingsForm;

        private PrisalinBoxSearchClass PrisalinBoxSearching;
        /// <summary>
        /// The device in use; replaced only by a selection in PrisalinBoxSearchFinish and closed at
        /// the start of each search and on form close.
        /// </summary>
        private PrisalinBoxSearchClass.PrisalinBoxDevice PrisalinBoxDevice;
        private List<PrisalinBoxSearchClass.PrisalinBoxDevice> PrisalinBoxFoundDevices;

        /// <summary>
        /// The open save dialog, if any; SetState closes it on the next screen change.
        /// </summary>
        private SaveForm m_ctrlSave = null;

        /// <summary>
        /// Plain data class for XmlSerializer, which needs its public fields and parameterless
        /// constructor; one file or one user setting holds one instance.
        /// </summary>
        [Serializable]
        public class BasePrisalinBoxSettings
        {
            public CurveControlSettingsSlot[] CanalControlSettings;
            public ForceControlSettings ForceControlSettings;
            public RelaisControlSettings RelaisControlSettings;
            public DebugInterfaceSettings ExpertSettings;
            public BluetoothSettings BluetoothSettings;
            public AdvancedSettings AdvancedSettings;
            public PWMScaleSettings PwmScaleSettings;

            public BasePrisalinBoxSettings()
            {
                // A new instance gets four channel slots and a default object for every part, so
                // each part is present before values are read or written.
                CanalControlSettings = new CurveControlSettingsSlot[4];
                CanalControlSettings[0] = new CurveControlSettingsSlot();
                CanalControlSettings[1] = new CurveControlSettingsSlot();
                CanalControlSettings[2] = new CurveControlSettingsSlot();
                CanalControlSettings[3] = new CurveControlSettingsSlot();
                ForceControlSettings = new ForceControlSettings();
                RelaisControlSettings = new RelaisControlSettings();
                ExpertSettings = new DebugInterfaceSettings();
                BluetoothSettings = new BluetoothSettings();
                AdvancedSettings = new AdvancedSettings();
                PwmScaleSettings = new PWMScaleSettings();
            }
        }

        /// <summary>
        /// User-scoped settings holding the whole BasePrisalinBoxSettings, serialized as XML.
        /// </summary>
        public class PrisalinBoxSettings : ApplicationSettingsBase
        {
            [UserScopedSettingAttribute()]
            [System.Configuration.DefaultSettingValueAttribute("")]
            [System.Configuration.SettingsSerializeAsAttribute(System.Configuration.SettingsSerializeAs.Xml)]
            public BasePrisalinBoxSettings BaseSettings
            {
                get { return (BasePrisalinBoxSettings)this["BaseSettings"]; }
                set { this["BaseSettings"] = value; }
            }
        }
        
        /// <summary>
        /// One settings instance, read at start-up through LoadSettings and written on close and
        /// before each export.
        /// </summary>
        PrisalinBoxSettings settings = new PrisalinBoxSettings();



        private void sauvegardeToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            // SaveSettings runs first so the exported file holds the values now on screen; those
            // values are also stored as user settings.
            DialogResult result = saveFileDialog.ShowDialog();
            if (result ==  DialogResult.OK)
            {
                SaveSettings();

                // The same stored BaseSettings object is serialized to the chosen file, and the
                // writer is closed after Serialize returns.
                XmlSerializer mySerializer = new XmlSerializer(typeof(BasePrisalinBoxSettings));
                StreamWriter myWriter = new StreamWriter(saveFileDialog.FileName);
                mySerializer.Serialize(myWriter, settings.BaseSettings);
                myWriter.Close();

                System.Windows.Forms.MessageBox.Show("La sauvegarde a été faite dans le fichier " + saveFileDialog.FileName, "Sauvegarde réussie", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Reads a file in the format the export handler above writes.
                XmlSerializer mySerializer = new XmlSerializer(typeof(BasePrisalinBoxSettings));
                StreamReader myReader = new StreamReader(openFileDialog.FileName);
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // With DTD processing prohibited and no resolver, the reader fetches no external
                // entities or documents.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                XmlReader myXmlReader = XmlReader.Create(myReader, readerSettings);
                BasePrisalinBoxSettings myConfig;
                try
                {
                    // XmlSerializer reports errors in the document, such as an unexpected root
                    // element, as InvalidOperationException.
                    myConfig = (BasePrisalinBoxSettings)mySerializer.Deserialize(myXmlReader);
                }
                catch (InvalidOperationException)
                {
                    // Not a settings file: the screens stay as they are.
                    System.Windows.Forms.MessageBox.Show("Le fichier " + openFileDialog.FileName + " n'est pas un fichier de réglages", "Chargement impossible", System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }
                finally
                {
                    // Closes the file whether or not deserialization succeeded, including on the
                    // early return.
                    myReader.Close();
                }

                // Pushes the loaded values into the controls only; the user settings take them on
                // when SaveSettings next runs, for example on close.
                LoadSettings(myConfig);

                System.Windows.Forms.MessageBox.Show("Le chargement a été fait depuis le fichier " + openFileDialog.FileName, "Chargement réussi", System.Windows.Forms.MessageBoxButtons.OK);           
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds one screen control at a time, swapped by SetState.
        /// </summary>
        private Panel panelContent;
        private LinkLabel linkLabel;
        private Button btNext;
        private Button btPrevious;
        /// <summary>
        /// Its Click is wired to buttonNext_Click, so Start moves from eStarting to eManual.
        /// </summary>
        private Button btStart;
        private Button btSearchPrisalinBox;
        private PictureBox pictureBoxSearch;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private TestModeForm testModeForm;
        private MenuStrip menuStrip;
        private ToolStripMenuItem FileToolStripMenuItem;
        private ToolStripMenuItem sauvegardeToolStripMenuItem;
        private ToolStripMenuItem chargementToolStripMenuItem;
        private ToolStripMenuItem mainSettingsToolStripMenuItem;
        private ToolStripMenuItem bluetoothToolStripMenuItem;
        private ToolStripMenuItem flashToolStripMenuItem;
        private ToolStripMenuItem monitoringToolStripMenuItem;
        private ToolStripMenuItem expertToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        /// <summary>
        /// Both file dialogs filter on the .lbox extension and add it by default.
        /// </summary>
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private ToolStripMenuItem diagnotiqueToolStripMenuItem;
        private ToolStripMenuItem réglagesPWMFreqToolStripMenuItem;

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultForm));
            this.panelContent = new System.Windows.Forms.Panel();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.btNext = new System.Windows.Forms.Button();
            this.btPrevious = new System.Windows.Forms.Button();
            this.btStart = new System.Windows.Forms.Button();
            this.btSearchPrisalinBox = new System.Windows.Forms.Button();
            this.pictureBoxSearch = new System.Windows.Forms.PictureBox();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chargementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sauvegardeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitoringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bluetoothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnotiqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.réglagesPWMFreqToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSearch)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.Transparent;
            this.panelContent.Location = new System.Drawing.Point(12, 257);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(865, 344);
            this.panelContent.TabIndex = 7;
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.linkLabel.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel.LinkColor = System.Drawing.Color.White;
            this.linkLabel.Location = new System.Drawing.Point(12, 614);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(130, 14);
            this.linkLabel.TabIndex = 8;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "Site internet Prisalin-Box";
            // 
            // btNext
            // 
            this.btNext.Location = new System.Drawing.Point(382, 608);
            this.btNext.Name = "btNext";
            this.btNext.Size = new System.Drawing.Size(169, 45);
            this.btNext.TabIndex = 1;
            this.btNext.Text = "Continuer";
            this.btNext.UseVisualStyleBackColor = true;
            this.btNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // btPrevious
            // 
            this.btPrevious.Location = new System.Drawing.Point(207, 607);
            this.btPrevious.Name = "btPrevious";
            this.btPrevious.Size = new System.Drawing.Size(169, 45);
            this.btPrevious.TabIndex = 1;
            this.btPrevious.Text = "Precedent";
            this.btPrevious.UseVisualStyleBackColor = true;
            this.btPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
            // 
            // btStart
            // 
            this.btStart.Location = new System.Drawing.Point(207, 607);
            this.btStart.Name = "btStart";
            this.btStart.Size = new System.Drawing.Size(169, 45);
            this.btStart.TabIndex = 1;
            this.btStart.Text = "Démarrer";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // btSearchPrisalinBox
            // 
            this.btSearchPrisalinBox.Location = new System.Drawing.Point(667, 608);
            this.btSearchPrisalinBox.Name = "btSearchPrisalinBox";
            this.btSearchPrisalinBox.Size = new System.Drawing.Size(210, 44);
            this.btSearchPrisalinBox.TabIndex = 8;
            this.btSearchPrisalinBox.Text = "     Recherche";
            this.btSearchPrisalinBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSearchPrisalinBox.UseVisualStyleBackColor = true;
            this.btSearchPrisalinBox.Click += new System.EventHandler(this.btSearchPrisalinBox_Click);
            // 
            // pictureBoxSearch
            // 
            this.pictureBoxSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxSearch.Location = new System.Drawing.Point(833, 614);
            this.pictureBoxSearch.Name = "pictureBoxSearch";
            this.pictureBoxSearch.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSearch.TabIndex = 9;
            this.pictureBoxSearch.TabStop = false;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.monitoringToolStripMenuItem,
            this.mainSettingsToolStripMenuItem,
            this.expertToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(897, 24);
            this.menuStrip.TabIndex = 10;
            this.menuStrip.Text = "menuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chargementToolStripMenuItem,
            this.sauvegardeToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.FileToolStripMenuItem.Text = "Fichier";
            // 
            // chargementToolStripMenuItem
            // 
            this.chargementToolStripMenuItem.Name = "chargementToolStripMenuItem";
            this.chargementToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.chargementToolStripMenuItem.Text = "Charger";
            this.chargementToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // sauvegardeToolStripMenuItem
            // 
            this.sauvegardeToolStripMenuItem.Name = "sauvegardeToolStripMenuItem";
            this.sauvegardeToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.sauvegardeToolStripMenuItem.Text = "Sauvegarder";
            this.sauvegardeToolStripMenuItem.Click += new System.EventHandler(this.sauvegardeToolStripMenuItem_Click);
            // 
            // monitoringToolStripMenuItem
            // 
            this.monitoringToolStripMenuItem.Name = "monitoringToolStripMenuItem";
            this.monitoringToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
            this.monitoringToolStripMenuItem.Text = "Monitoring";
            this.monitoringToolStripMenuItem.Click += new System.EventHandler(this.monitoringToolStripMenuItem_Click);
            // 
            // mainSettingsToolStripMenuItem
            // 
            this.mainSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bluetoothToolStripMenuItem,
            this.flashToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.diagnotiqueToolStripMenuItem,
            this.réglagesPWMFreqToolStripMenuItem});
            this.mainSettingsToolStripMenuItem.Name = "mainSettingsToolStripMenuItem";
            this.mainSettingsToolStripMenuItem.Size = new System.Drawing.Size(111, 20);
            this.mainSettingsToolStripMenuItem.Text = "Réglages avancés";
            // 
            // bluetoothToolStripMenuItem
            // 
            this.bluetoothToolStripMenuItem.Name = "bluetoothToolStripMenuItem";
            this.bluetoothToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.bluetoothToolStripMenuItem.Text = "Bluetooth";
            this.bluetoothToolStripMenuItem.Click += new System.EventHandler(this.bluetoothToolStripMenuItem_Click);
            // 
            // flashToolStripMenuItem
            // 
            this.flashToolStripMenuItem.Name = "flashToolStripMenuItem";
            this.flashToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.flashToolStripMenuItem.Text = "Flash";
            this.flashToolStripMenuItem.Click += new System.EventHandler(this.flashToolStripMenuItem1_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.settingsToolStripMenuItem.Text = "Réglages";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.reglagesToolStripMenuItem_Click);
            // 
            // diagnotiqueToolStripMenuItem
            // 
            this.diagnotiqueToolStripMenuItem.Name = "diagnotiqueToolStripMenuItem";
            this.diagnotiqueToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.diagnotiqueToolStripMenuItem.Text = "Diagnotic";
            this.diagnotiqueToolStripMenuItem.Click += new System.EventHandler(this.diagnotiqueToolStripMenuItem_Click);
            // 
            // réglagesPWMFreqToolStripMenuItem
            // 
            this.réglagesPWMFreqToolStripMenuItem.Name = "réglagesPWMFreqToolStripMenuItem";
            this.réglagesPWMFreqToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.réglagesPWMFreqToolStripMenuItem.Text = "Réglages PWM Freq";
            this.réglagesPWMFreqToolStripMenuItem.Click += new System.EventHandler(this.réglagesPWMFreqToolStripMenuItem_Click);
            // 
            // expertToolStripMenuItem
            // 
            this.expertToolStripMenuItem.Name = "expertToolStripMenuItem";
            this.expertToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.expertToolStripMenuItem.Text = "Expert";
            this.expertToolStripMenuItem.Click += new System.EventHandler(this.expertToolStripMenuItem_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "lbox";
            this.openFileDialog.Filter = "Lumibox Files (*.lbox)|*.lbox";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "lbox";
            this.saveFileDialog.Filter = "Lumibox Files (*.lbox)|*.lbox";
            // 
            // DefaultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(897, 672);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.pictureBoxSearch);
            this.Controls.Add(this.btPrevious);
            this.Controls.Add(this.btStart);
            this.Controls.Add(this.btSearchPrisalinBox);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.btNext);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "DefaultForm";
            this.Text = "Prisalin-Box";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DefaultForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSearch)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
