/*
 * Lists the found boxes, and a double-click starts a connection attempt to the chosen one on a
 * background worker. The attempt runs through the worker's two handlers, which share the
 * connectedDevice field; the caller reads that field once the dialog is closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static PelteVik.PrisalinBoxSearchClass;

using PelteVik.Properties;


namespace PelteVik
{
    public partial class DeviceSelectorForm : Form
    {
        private List<PrisalinBoxDevice> PrisalinBoxFoundDevices;
        private PrisalinBoxDevice connectedDevice;
        private BackgroundWorker bg;

        public DeviceSelectorForm(List<PrisalinBoxDevice> _PrisalinBoxFoundDevices)
        {
            InitializeComponent();
            PrisalinBoxFoundDevices = _PrisalinBoxFoundDevices;

            ImageList iList = new ImageList();
            iList.Images.Add(Resources.found_usb);
            iList.Images.Add(Resources.found_bt);
            
            listViewSelector.LargeImageList = iList;

            // Image index 0 marks a USB box and 1 a Bluetooth box. A device with a non-empty COM
            // port is listed as USB even when it also has Bluetooth, and a device with neither
            // gets no item.
            foreach (PrisalinBoxDevice device in _PrisalinBoxFoundDevices)
            {                
                if (device.COMPort != "")
                    listViewSelector.Items.Add("Lumi-box usb " + device.COMPort,0);
                else if (device.bluetooth != null)
                    listViewSelector.Items.Add("Lumi-box Bluetooth " + device.bluetooth.DeviceName,1);
            }

            // One worker serves every attempt; the IsBusy check in the double-click handler keeps
            // it from being started twice.
            bg = new BackgroundWorker();
            bg.DoWork += new DoWorkEventHandler(bg_DoConnexionWork);
            bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);
            bg.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Returns null if no box was ever double-clicked. If the dialog was closed some other way,
        /// it returns the last device tried, which may not be connected.
        /// </summary>
        public PrisalinBoxDevice GetConnectedPrisalinBoxDevice()
        {
            return connectedDevice;
        }

        private void listViewSelector_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // One connection attempt at a time.
            if (bg.IsBusy)
                return;

            labelInfos.Text = "Connexion en cours... ";
            pictureBoxWait.Visible = true;
            // Replaced first, so an early return below leaves a fresh device rather than an
            // earlier choice.
            connectedDevice = new PrisalinBoxDevice();

            ListView.SelectedListViewItemCollection collec = listViewSelector.SelectedItems;
            // With nothing selected the index stays 0, so the first found device is tried.
            int index = 0;
            if (collec.Count != 0)
            {
                ListViewItem item = collec[0];
                index = item.Index;
            }

            if (index >= PrisalinBoxFoundDevices.Count)
                return;

            connectedDevice = PrisalinBoxFoundDevices[index];
            bg.RunWorkerAsync();
        }

        private void bg_DoConnexionWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread.
            connectedDevice.TryToConnect("1234");
            // The worker waits for IsOk() at most 5 s, then gives up.
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!connectedDevice.IsOk() && DateTime.Now < end) // Sécurité bluetooth qui crashe trop souvent
                System.Threading.Thread.Sleep(100);
        }

        private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The dialog closes only for a device reporting IsOk(); GetConnectedPrisalinBoxDevice then
            // returns it. A failed attempt, or one that threw, lets the user choose again.
            if (connectedDevice.IsOk())
                Close();
            else
            {
                labelInfos.Text = "Connexion impossible, cliquez sur le boitier désiré";
                pictureBoxWait.Visible = false;
            }
        }
    }
}
