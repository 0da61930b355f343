/*
 * Edits lighting curves for four channels and turns them into settings and byte buffers. Each
 * channel is an index from 0 to 3 that ties together an enable checkbox, an edit button, a
 * MoonParamsCtrl, a polyline and a colour. The active polyline index, or -1 for none, decides
 * which MoonParamsCtrl sits in panelSettings and what UpdateText shows. CurveControlSettingsSlot
 * carries one channel for XML settings, while CurveControlBinarize holds four
 * CurveControlBinarizeSlot records that SaveToByte writes in channel order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

using PelteVik.Strings;
using PelteVik.Component;

namespace PelteVik
{
    public partial class CurveControl : UserControl
    {
        public CurveControl(DefaultForm ownerform)
        {
            InitializeComponent();

            // The same colour list, in channel order, colours both the polylines and the channel
            // labels.
            List<Color> colorList = new List<Color>();
            colorList.Add(Color.Blue);
            colorList.Add(Color.Green);
            colorList.Add(Color.Orange);
            colorList.Add(Color.Red);
            
            canalControlList = new List<MoonParamsCtrl>();
                        
            // There is one MoonParamsCtrl per channel. Each is shown only when its channel is
            // selected for editing.
            canalControlList.Add(new MoonParamsCtrl(ownerform));
            canalControlList.Add(new MoonParamsCtrl(ownerform));
            canalControlList.Add(new MoonParamsCtrl(ownerform));
            canalControlList.Add(new MoonParamsCtrl(ownerform));
            
            polyLineEditorControl.Init(colorList, new Rectangle(new Point(50, 80), new Size(550, 200)),
                resources.CurveLegendeLight0,
                resources.CurveLegendeLight1,
                resources.CurveLegendeTime, 100, " %");

            polyLineEditorControl.OnRefreshed += new PolyLineEditorControl.RefreshedEventHandler(polyLineEditorControl_OnRefreshed);

            labelCanal1.ForeColor = colorList[0];
            labelCanal2.ForeColor = colorList[1];
            labelCanal3.ForeColor = colorList[2];
            labelCanal4.ForeColor = colorList[3];

            cBoxEnable = new List<CheckBox>();
            cBoxEnable.Add(cBoxEnable1);
            cBoxEnable.Add(cBoxEnable2);
            cBoxEnable.Add(cBoxEnable3);
            cBoxEnable.Add(cBoxEnable4);

            cButtonEdit = new List<Button>();
            cButtonEdit.Add(btCanal1);
            cButtonEdit.Add(btCanal2);
            cButtonEdit.Add(btCanal3);
            cButtonEdit.Add(btCanal4);

            // Checked already starts false, so these assignments raise no CheckStateChanged.
            cBoxEnable1.Checked = false;
            cBoxEnable2.Checked = false;
            cBoxEnable3.Checked = false;
            cBoxEnable4.Checked = false;

            defaultFont = btCanal1.Font;
            // editFont underlines the active channel's edit button. UpdateText first switches
            // every button back to defaultFont.
            editFont = new Font(btCanal1.Font, FontStyle.Underline);

            // -1 marks no active channel, and the reset button is hidden to match.
            polyLineEditorControl.SetActivePolyline(-1);
            buttonReset.Visible = false;
        }
        


        void polyLineEditorControl_OnRefreshed(object sender, EventArgs e)
        {
            // The remaining-point count is only refreshed while a polyline is active.
            if (polyLineEditorControl.GetActivePolyLine() != -1)
                labelCurvePoint.Text = polyLineEditorControl.GetRemainPoint() + " point(s) restant";
        }

        /// <summary>
        /// Restores channel i from settings. The handler is called directly because setting Checked
        /// to its current value raises no event, yet the colour, edit button and polyline enable
        /// still need syncing. UpdateText runs last so the labels show the loaded name.
        /// </summary>
        public void LoadComponentSettings(CurveControlSettingsSlot settings, int i)
        {
            cBoxEnable[i].Checked = settings.CanalEnable;
            cBoxEnable_CheckStateChanged(cBoxEnable[i], null);
            canalControlList[i].CanalName = settings.CanalName;
            canalControlList[i].CheckBoxMoon = settings.MoonEnable;
            canalControlList[i].HorizontalValueChooserMoonIntensity = settings.MoonIntensity;
            polyLineEditorControl.LoadPolyLine(i, settings.times, settings.intensity, settings.count);

            UpdateText();        
        }

        public void SaveComponentSettings(CurveControlSettingsSlot settings, int i)
        {
            settings.CanalEnable = cBoxEnable[i].Checked;
            settings.CanalName = canalControlList[i].CanalName;
            settings.MoonEnable = canalControlList[i].CheckBoxMoon;
            settings.MoonIntensity = canalControlList[i].HorizontalValueChooserMoonIntensity;
            // The arrays are passed by ref, so the editor can assign new arrays into settings.
            polyLineEditorControl.SavePolyLine(i, ref settings.times, ref settings.intensity, ref settings.count);
        }


        public CurveControlBinarize GetBinarizeStruct()
        {
            CurveControlBinarize ctrlParams = new CurveControlBinarize();
            // Fills the slots in channel order, so slot i matches polyline i and pin s_pinList[i].
            for (int i = 0; i < 4; i++)
            {
                GetBinarizeStruct(ref ctrlParams, i);
            }
            return ctrlParams;
        }


        /// <summary>
        /// Fills slot i in place and returns the same object it was given. Moon intensity is cast
        /// to byte; the chooser in MoonParamsCtrl is set up for 0 to 100.
        /// </summary>
        private CurveControlBinarize GetBinarizeStruct(ref CurveControlBinarize ctrlParams, int i)
        {
            ctrlParams[i].pinIndex = CurveControlBinarize.s_pinList[i];
            ctrlParams[i].MoonEnable = (canalControlList[i].CheckBoxMoon == true ? (byte)1 : (byte)0);
            ctrlParams[i].MoonIntensity = (byte)canalControlList[i].HorizontalValueChooserMoonIntensity;
            polyLineEditorControl.WriteBinarizeStruct(i, ref ctrlParams);
            return ctrlParams;
        }

        private void UpdateText()
        {
            labelCanal1.Text = "Canal 1 - " + canalControlList[0].CanalName;
            labelCanal2.Text = "Canal 2 - " + canalControlList[1].CanalName;
            labelCanal3.Text = "Canal 3 - " + canalControlList[2].CanalName;
            labelCanal4.Text = "Canal 4 - " + canalControlList[3].CanalName;

            cButtonEdit[0].Font = defaultFont;
            cButtonEdit[1].Font = defaultFont;
            cButtonEdit[2].Font = defaultFont;
            cButtonEdit[3].Font = defaultFont;
            
            // Only the active channel gets the underlined button, the edit title, the name box and
            // the reset button. index addresses both canalControlList and cButtonEdit, so both
            // lists must keep channel order.
            if (polyLineEditorControl.GetActivePolyLine() != -1)
            {
                int index = polyLineEditorControl.GetActivePolyLine();
                groupBoxCanalEdit.Text = "Edition de " + canalControlList[index].CanalName;
                labelCurvePoint.Text = polyLineEditorControl.GetRemainPoint() + " point(s) restant";
                labelName.Visible = true;
                textBoxCanalName.Visible = true;
                textBoxCanalName.Text = canalControlList[polyLineEditorControl.GetActivePolyLine()].CanalName;
                buttonReset.Visible = true;
                
                cButtonEdit[index].Font = editFont;
                cButtonEdit[index].Invalidate();
            }
            else
            {
                groupBoxCanalEdit.Text = "Sélectionnez un canal à editer";
                labelCurvePoint.Text = "";
                textBoxCanalName.Visible = false;
                labelName.Visible = false;
                buttonReset.Visible = false;
            }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            polyLineEditorControl.ResetCurrentPolyline();
        }

        private void textBoxCanalName_TextChanged(object sender, EventArgs e)
        {
            if (polyLineEditorControl.GetActivePolyLine() != -1)
            {
                // Renames the active channel. With no active channel, the typed text is ignored.
                canalControlList[polyLineEditorControl.GetActivePolyLine()].CanalName = textBoxCanalName.Text;
                UpdateText();
            }
        }

        private void btCanal_Clicked(object sender, EventArgs e)
        {
            // Emptying the panel and clearing the selection first keeps at most one MoonParamsCtrl
            // shown. A sender other than the four buttons leaves nothing active.
            panelSettings.Controls.Clear();
            polyLineEditorControl.SetActivePolyline(-1);

            if (sender == btCanal1)
            {
                polyLineEditorControl.SetActivePolyline(0);
                panelSettings.Controls.Add(canalControlList[0]);
            }
            else if (sender == btCanal2)
            {
                polyLineEditorControl.SetActivePolyline(1);
                panelSettings.Controls.Add(canalControlList[1]);
            }
            else if (sender == btCanal3)
            {
                polyLineEditorControl.SetActivePolyline(2);
                panelSettings.Controls.Add(canalControlList[2]);
            }
            else if (sender == btCanal4)
            {
                polyLineEditorControl.SetActivePolyline(3);
                panelSettings.Controls.Add(canalControlList[3]);
            }
            UpdateText();            
        }

        private void cBoxEnable_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox c = sender as CheckBox;

            c.BackColor = c.Checked == true ? Color.Green : Color.Red;

            // sender must be one of the four boxes, because IndexOf returns -1 otherwise and
            // cButtonEdit[-1] throws.
            int index = cBoxEnable.IndexOf(c);
            polyLineEditorControl.SetEnablePolyLine(index, c.Checked);

            cButtonEdit[index].Enabled = c.Checked;

            // Disabling the channel under edit drops the selection and removes its MoonParamsCtrl,
            // matching its now-disabled edit button.
            if (polyLineEditorControl.GetActivePolyLine() == index && c.Checked == false)
            {
                polyLineEditorControl.SetActivePolyline(-1);
                panelSettings.Controls.Clear();
            }

            UpdateText();
        }
    }
}

namespace PelteVik
{
    /// <summary>
    /// Binary record for one channel. times and intensity are always allocated with cMaxCount
    /// entries, so every record writes the same number of array entries whatever valuescount holds.
    /// </summary>
    public class CurveControlBinarizeSlot
    {
        public const int cMaxCount = 16;

        public byte pinIndex;
        public byte valuescount;
        public short[] times;
        public byte[] intensity;

        public byte MoonEnable;
        public byte MoonIntensity;
        public byte ForceIntensity;
        public CurveControlBinarizeSlot()
        {
            this.pinIndex = 0;
            this.valuescount = 0;
            times = new short[cMaxCount];
            intensity = new byte[cMaxCount];

        }

        /// <summary>
        /// The write order is the byte layout: pinIndex, valuescount, times through
        /// BinaryConvert.WriteShort, all intensity bytes, then MoonEnable, MoonIntensity and
        /// ForceIntensity. Reordering these writes changes the output format.
        /// </summary>
        public void SaveToByte(MemoryStream buffer)
        {
            buffer.WriteByte(this.pinIndex);
            buffer.WriteByte(this.valuescount);
            BinaryConvert.WriteShort(buffer,this.times);
            buffer.Write(this.intensity, 0, this.intensity.Length);
            buffer.WriteByte(MoonEnable);
            buffer.WriteByte(MoonIntensity);
            buffer.WriteByte(ForceIntensity);
        }
    }
    
    /// <summary>
    /// Holds four slots, one per channel. The indexer only reads the array, so callers fill slots
    /// in place through ctrlParams[i].
    /// </summary>
    public class CurveControlBinarize
    {
        public CurveControlBinarizeSlot[] slot;
        public CurveControlBinarize()
        {
            slot = new CurveControlBinarizeSlot[4];
            for (int i = 0; i < 4; i++)
            {
                slot[i] = new CurveControlBinarizeSlot();

            }

        }
        public CurveControlBinarizeSlot this[int i]
        {

            get { return slot[i]; }
        }
        public void SaveToByte(MemoryStream buffer)
        {
            for (int i = 0; i < 4; i++)
            {
                slot[i].SaveToByte(buffer);

            }
        }

        /// <summary>
        /// Pin values indexed like the slots.
        /// </summary>
        public static byte[] s_pinList = { 9, 10, 11, 5 };
    }

    /// <summary>
    /// Per-channel settings for XML serialisation. times and intensity are stored under the Times
    /// and Intensity element names, with count beside them.
    /// </summary>
    [Serializable]
    public class CurveControlSettingsSlot
    {
       public int count;

        [XmlArray("Times")]
        public int[] times;
        [XmlArray("Intensity")]
        public int[] intensity;

        public bool  MoonEnable{ get; set; }

        public int  MoonIntensity{ get; set; }

        public string CanalName { get; set; }
        public bool CanalEnable { get; set; }

        /// <summary>
        /// By default there are no points, the arrays are sized like the binary slot, the name is
        /// Canal and the channel is disabled.
        /// </summary>
        public CurveControlSettingsSlot()
        {
           count = 0;

           times = new int[CurveControlBinarizeSlot.cMaxCount];
           intensity = new int[CurveControlBinarizeSlot.cMaxCount];
            CanalName = "Canal";
            CanalEnable = false;

        }


    }


}
