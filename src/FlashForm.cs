using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;
using System.IO;

using PelteVik.Properties;


namespace PelteVik
{
    /// <summary>
    /// Formulaire pour la gestion du firmware de la carte arduino.
    /// </summary>
    public partial class FlashForm : Form
    {
        /// <summary>
        /// Set at each avrdude launch and cleared by NeedRefresh(), so the caller sees true once
        /// per flash or clear.
        /// </summary>
        private bool needRefresh = false; //Booléen pour indiquer si on doit rafraichir le logiciel ou non
        /// <summary>
        /// Written on the avrdude exit thread and read on the UI thread.
        /// </summary>
        private bool uploadInProgress = false; //Booléen pour indiquer si l'on est en train de flashier ou non, permet de gérer le fermeture de la form ^pendant le flash
        private DefaultForm ownerForm;  //Form principale
        private PrisalinBoxSearchClass.PrisalinBoxDevice PrisalinBoxDevice; //Interface de la lumi-box

        /// <summary>
        /// Contructeur
        /// </summary>
        /// <param name="_form">Form principale</param>
        public FlashForm(DefaultForm _form)
        {
            InitializeComponent();
            ownerForm = _form;
            // Buttons stay disabled until a box with a COM port is assigned.
            UpdateButton(false);
            BackgroundImage = Resources.fond_flash;            
            pictureBoxState.Visible = false;
        }

        /// <summary>
        /// Assigne le boitier de lumière à la form
        /// </summary>
        /// <param name="_PrisalinBoxDevice">Le boitier de lumière</param>
        public void SetPrisalinBoxDevice(PrisalinBoxSearchClass.PrisalinBoxDevice _PrisalinBoxDevice)
        {
            PrisalinBoxDevice = _PrisalinBoxDevice;
            cbBoxCOM.Items.Clear();
            // Clearing drops the designer's COM1 to COM6 entries, so only the box's own port can
            // be chosen. A box with an empty COMPort leaves the list empty, and both buttons stay
            // disabled.
            if (PrisalinBoxDevice.COMPort.Length != 0)
            {
                cbBoxCOM.Items.Add(PrisalinBoxDevice.COMPort);
                cbBoxCOM.SelectedItem = cbBoxCOM.Items[0];                
            }
            UpdateButton(PrisalinBoxDevice.COMPort.Length > 0);

            // Defaults to the first model in the list, Nano, which gives 57600 baud.
            cbBoxArduino.SelectedItem = cbBoxArduino.Items[0];
        }

        /// <summary>
        ///  Informe que le thread a bien été coupé
        /// </summary>
        private void ThreadEndEvent()
        {
            // Re-enters itself on the UI thread through Invoke, which blocks the calling thread
            // until the buttons are updated.
            if (textBoxLog.InvokeRequired)
            {
                ThreadEndDelegate d = new ThreadEndDelegate(ThreadEndEvent);
                Invoke(d);
            }
            else
                UpdateButton(true);
        }

        /// <summary>
        /// Bouton permettant de flasher l'arduino
        /// </summary>
        private void btUpload_Click(object sender, EventArgs e)
        {
            if (cbBoxCOM.SelectedItem == null)
                return;
            if (cbBoxArduino.SelectedItem == null)
                return;

            pictureBoxState.Visible = true;
            pictureBoxState.Image = Resources.wait_animated;
            textBoxLog.Text = "";

            // Only a connected USB box is reinitialised before the port is released; any other box
            // is just closed.
            if ((PrisalinBoxDevice.IsOk()) && (!PrisalinBoxDevice.IsBluetooth()))
            {
                PrisalinBoxInterface connectedPrisalinBox = new UsbPrisalinBox(PrisalinBoxDevice);
                connectedPrisalinBox.ReInit();
            }
            // Closed before avrdude starts, because avrdude needs to open this same COM port
            // itself.
            PrisalinBoxDevice.Close(); //On ferme le port serie

            UpdateButton(false); //On bloque les boutons IHM pour ne pas risquer de pouvoir lancer un nouveau process à ce point !!!

            needRefresh = uploadInProgress = true; //On doit refreshier la ligne de CMD après fermeture de la form, le flash et un upload est en cours
            Process process = null;
            try
            {                
                process = new Process();
                // The working directory is also where avrdude looks for avrdude.conf and the .hex
                // file, since both are given without a path.
                process.StartInfo.WorkingDirectory = Path.GetFullPath(Path.GetDirectoryName(Application.ExecutablePath) + "\\Bin"); //Chemin vers avrdude.exe, toujours dans le dossier Bin de l'exe                                
                if (Debugger.IsAttached) // Si on est en mode debug, chemin différent!
                    process.StartInfo.WorkingDirectory = Path.GetFullPath(Path.GetDirectoryName(Application.ExecutablePath) + "\\..\\..\\..\\..\\Bin");
                process.StartInfo.FileName = process.StartInfo.WorkingDirectory + "\\avrdude.exe"; //Emplacment de avrdude
                // Any model other than the exact string "Uno" gets 57600, so a model added to the
                // list runs at 57600 unless this test changes.
                int Baudrate = (cbBoxArduino.SelectedItem.ToString() == "Uno") ? 115200 : 57600; //Un=115200 / nano=57600
                // -D turns off avrdude's automatic chip erase before the flash write; the ":i"
                // suffix marks the file as Intel HEX.
                process.StartInfo.Arguments = String.Format("-Cavrdude.conf -patmega328p -carduino -P{0} -D -b{1} -Uflash:w:\"LumiBoxFirmware.hex\":i", cbBoxCOM.SelectedItem.ToString(), Baudrate); //Fichier binaire à upload et paramètres divers
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.ErrorDialog = false;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.RedirectStandardOutput = true; 
                
                //Liaision de l'interface avec la ligne de cmd
                process.EnableRaisingEvents = true;
                // Stdout and stderr go to the same handler. avrdude writes its progress to stderr,
                // so the log and the success check depend on it.
                process.OutputDataReceived += new DataReceivedEventHandler(process_OutputDataReceived);
                process.ErrorDataReceived += new DataReceivedEventHandler(process_OutputDataReceived);
                // Exited is raised only because EnableRaisingEvents is set above. This callback
                // re-enables the buttons and shows the result.
                process.Exited += new EventHandler(process_Exited); //Cb sur la fin du process!
                process.Start();
                // The asynchronous reads can only begin after Start. Reading both streams this way
                // keeps avrdude from blocking on a full pipe.
                process.BeginErrorReadLine();
                process.BeginOutputReadLine();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception Occurred :{0},{1}",ex.Message,ex.StackTrace);
                // avrdude did not start: the error picture, and the buttons and the close again.
                LogFirmwareFinish();
                uploadInProgress = false;
            }
        }

        /// <summary>
        /// Bouton permettant de réinitialiser la carte arduino
        /// </summary>
        private void btClear_Click(object sender, EventArgs e)
        {
            if (cbBoxCOM.SelectedItem == null)
                return;
            if (cbBoxArduino.SelectedItem == null)
                return;

            // Unlike the flash, no ReInit is sent first; the port is only released for avrdude.
            PrisalinBoxDevice.Close(); //On ferme le port serie

            pictureBoxState.Visible = true;
            pictureBoxState.Image = Resources.wait_animated;
            textBoxLog.Text = "";
            UpdateButton(false); //On bloque les boutons IHM pour ne pas risquer de pouvoir lancer un nouveau process à ce point !!!

            needRefresh = uploadInProgress = true; //On doit refreshier la ligne de CMD après fermeture de la form, le flash et un upload est en cours
            Process process = null;
            try
            {
                process = new Process();
                process.StartInfo.WorkingDirectory = Path.GetFullPath(Path.GetDirectoryName(Application.ExecutablePath) + "\\Bin"); //Chemin vers avrdude.exe, toujours dans le dossier Bin de l'exe                                
                if (Debugger.IsAttached) // Si on est en mode debug, chemin différent!
                    process.StartInfo.WorkingDirectory = Path.GetFullPath(Path.GetDirectoryName(Application.ExecutablePath) + "\\..\\..\\..\\..\\Bin");
                process.StartInfo.FileName = process.StartInfo.WorkingDirectory + "\\avrdude.exe"; //Emplacment de avrdude
                int Baudrate = (cbBoxArduino.SelectedItem.ToString() == "Uno") ? 115200 : 57600; //Un=115200 / nano=57600
                // -e requests a chip erase before ClearEEprom.hex is written to the EEPROM, and -v
                // makes the log verbose.
                process.StartInfo.Arguments = String.Format("-Cavrdude.conf -patmega328p -carduino -v -P{0} -b{1} -e -Ueeprom:w:\"ClearEEprom.hex\":i", cbBoxCOM.SelectedItem.ToString(), Baudrate); //Fichier binaire à upload et paramètres divers
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.ErrorDialog = false;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.RedirectStandardOutput = true;                

                //Liaision de l'interface avec la ligne de cmd
                process.EnableRaisingEvents = true;
                process.OutputDataReceived += new DataReceivedEventHandler(process_OutputDataReceived);
                process.ErrorDataReceived += new DataReceivedEventHandler(process_OutputDataReceived);
                process.Exited += new EventHandler(process_Exited); //Cb sur la fin du process!
                process.Start();
                process.BeginErrorReadLine();
                process.BeginOutputReadLine();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception Occurred :{0},{1}",ex.Message,ex.StackTrace);
                // avrdude did not start: the error picture, and the buttons and the close again.
                LogFirmwareFinish();
                uploadInProgress = false;
            }
        }

        /// <summary>
        /// On recoit un logdata depuis l'avrdude
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // e.Data is null once a stream closes. That call arrives here too and adds an empty
            // line to the log.
            LogFirmwareUpdate_Log(e.Data);
        }

        /// <summary>
        /// Log du process
        /// </summary>
        /// <param name="log">Log à ajouter</param>
        private void LogFirmwareUpdate_Log(string log)
        {
            // Called from the process reader threads. Invoke switches to the UI thread and waits,
            // so the lines from each stream keep their order. The form is asked, not the log box:
            // the hidden log box may have no handle yet, and then Mono answers false.
            if (InvokeRequired)
            {
                LogFirmawareUpdate d = new LogFirmawareUpdate(LogFirmwareUpdate_Log);
                Invoke(d, new object[] { log });
            }
            else
            {
                lastReceiveDataTime = DateTime.Now; //Mise à jour du dernier temps de reception

                PushToLog(log); //Log de la chaine
            }
        }

        /// <summary>
        /// Données de log, avec gestion thread-safe
        /// </summary>
        /// <param name="str"></param>
        private void DefaultForm_SerialLogData(string str)
        {            
            if (textBoxLog.InvokeRequired)
            {
                SerialLogData_Delegate d = new SerialLogData_Delegate(DefaultForm_SerialLogData);
                Invoke(d, new object[] { str });
            }
            else
            {
                lastReceiveDataTime = DateTime.Now; //Mise à jour du dernier temps de reception
                PushToLog(str, false);
            }
        }

        /// <summary>
        /// Pousse une chaine j ajouter aux logs
        /// </summary>
        /// <param name="str">La chaine à ajouter</param>
        /// <param name="addEndline">Ajouter un retour à la ligne ou non</param>
        public void PushToLog(string str, bool addEndline = true)
        {
            textBoxLog.Text += str;
            if (addEndline)
                textBoxLog.Text += Environment.NewLine;
            // The caret is moved to the end before scrolling, so the newest line stays visible.
            textBoxLog.SelectionStart = textBoxLog.Text.Length;
            textBoxLog.ScrollToCaret();
        }

        private DateTime lastReceiveDataTime = new DateTime(); //Heure du dernier message recu
        private DebugInterfaceSettings settings = new DebugInterfaceSettings(); // Mémoire des paramètres affichages

        /// <summary>
        /// Cb de fin du process avrdude, attention, l'event est réalisé dans un thread autre que l'IHM, il faut passer en invoke pour utiliser les fonction graphique
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void process_Exited(object sender, EventArgs e)
        {
            // Exited can come before the last output lines: WaitForExit returns once both streams
            // are read, so the result is judged on the whole log. LogFirmwareFinish runs
            // synchronously through Invoke, so the result is shown before uploadInProgress is
            // cleared. Until then a user close is still refused.
            ((Process)sender).WaitForExit();
            LogFirmwareFinish();
            uploadInProgress = false;
            ((Process)sender).Dispose();
        }

        /// <summary>
        /// Permet d'actualiser l'IHM une foic le process terminé
        /// </summary>        
        private void LogFirmwareFinish()
        {
            
            if (btUpload.InvokeRequired)
            {
                LogFirmwareFinishDelegate d = new LogFirmwareFinishDelegate(LogFirmwareFinish);
                Invoke(d);
            }
            else
            {
                UpdateButton(true); //On reactive les boutons input

                //On recherche le resultat de l'opération via les messages de retour
                bool Success = (textBoxLog.Text.Contains("AVR device initialized and ready to accept instructions") 
                    && textBoxLog.Text.Contains("verifying") && textBoxLog.Text.Contains("verified"));
                
                pictureBoxState.Image = Success ? Resources.ok : Resources.error;                
            }
        }

        /// <summary>
        /// On mets à jour l'etat des boutons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Enables the buttons once both a model and a port are selected, unless avrdude runs.
            UpdateButton(!uploadInProgress);            
        }

        /// <summary>
        /// On mets à jour l'état des boutons suivant l'état des sélecteurs.
        /// </summary>
        /// <param name="checkedState">Flag pour bloquer les boutons (utile pendant la programmation du firmware)</param>
        private void UpdateButton(bool checkedState)
        {
            // false always disables both buttons. true enables them only when a model and a port
            // are both selected; otherwise the buttons are left as they were.
            if (!checkedState)
            {
                btUpload.Enabled = btClear.Enabled = checkedState;
                return;
            }
            if (cbBoxArduino.SelectedItem == null)
                return;
            if (cbBoxCOM.SelectedItem == null)
                return;
            btUpload.Enabled = btClear.Enabled = checkedState;
        }

        /// <summary>
        /// On affiche ou masque les logs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxShowLog_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles instead of reading Checked, so it relies on the log starting hidden, as the
            // designer sets it.
            textBoxLog.Visible = !textBoxLog.Visible;
        }

        /// <summary>
        /// Demande si il faut rafraichir l'interface ou non
        /// </summary>
        /// <returns>Vrai s'il faut rafraichir, Faux sinon</returns>
        public bool NeedRefresh()
        {
            // Reading clears the flag, so only the first call after an avrdude run returns true.
            bool res = needRefresh;
            needRefresh = false;
            return res;
        }

        /// <summary>
        /// L'événement est traité par un gestionnaire d'événements pour être sûr que la form n'est pas fermée pendant le flash
        /// </summary>
        private void FlashForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A user close is refused while avrdude runs; otherwise the form is hidden and reset.
            // Other close reasons pass through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // A modal form is let close, which hides it too: Mono leaves the main window
                // disabled after a cancelled modal close.
                e.Cancel = !Modal || uploadInProgress;
                if (!uploadInProgress)
                {
                    pictureBoxState.Visible = false; // On reinitalise la form à la fermeture
                    textBoxLog.Text = "";
                    Hide();
                }
            }
        }

        /// <summary>
        /// Thread-safe
        /// </summary>
        /// <param name="log">Message de log</param>
        private delegate void LogFirmawareUpdate(string log);

        /// <summary>
        /// Thread-safe signaler la fin d'un flash
        /// </summary>
        private delegate void LogFirmwareFinishDelegate();

        /// <summary>
        /// Thread-safe ajouter un log
        /// </summary>
        /// <param name="str"></param>
        private delegate void SerialLogData_Delegate(string str);

        /// <summary>
        /// Thread-safe signaler la fin du thread
        /// </summary>
        private delegate void ThreadEndDelegate();
    }
}
