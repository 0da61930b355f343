using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlviVan;

namespace PelteVik
{
    /// <summary>
    /// Componennt de contrôle des paramètres généraux de la Lampe
    /// </summary>
    public partial class ForceControl : UserControl
    {
        /// <summary>
        /// Liste des contrôle d'intensité fixe, ce qui permet de les traiter en boucle
        /// </summary>
        List<HorizontalValueChooser> horizontalValueChooserForceCanal = new List<AlviVan.HorizontalValueChooser>();

        public ForceControl()
        {
            InitializeComponent();
            Program.ApplyUICulture();

            //Mettre à jour les texte dans la bonne langue
            horizontalValueChooserForceCanal1.BaseText = String.Format(PelteVik.Strings.resources.ForceCanalIntensity,1) + "%percent";
            horizontalValueChooserForceCanal2.BaseText = String.Format(PelteVik.Strings.resources.ForceCanalIntensity, 2) + "%percent";
            horizontalValueChooserForceCanal3.BaseText = String.Format(PelteVik.Strings.resources.ForceCanalIntensity, 3) + "%percent";
            horizontalValueChooserForceCanal4.BaseText = String.Format(PelteVik.Strings.resources.ForceCanalIntensity, 4) + "%percent";

            //Initialiser La liste pour traiter plus facilement
            horizontalValueChooserForceCanal.Add(horizontalValueChooserForceCanal1);
            // The adding order fixes the index: index 0 is channel 1, up to index 3 for channel 4,
            // for load, save and packing alike.
            horizontalValueChooserForceCanal.Add(horizontalValueChooserForceCanal2);
            horizontalValueChooserForceCanal.Add(horizontalValueChooserForceCanal3);
            horizontalValueChooserForceCanal.Add(horizontalValueChooserForceCanal4);

            //Déclencher l'etat par defaut
            cBsecureMode_CheckedChanged(this, null);

            //Initialiser la valeur d'intensite
            horizontalValueChooserTriggerTemp.Value = 50;

            // Drawing goes on panel1 because it lies over the control and would hide the control's
            // own painting.
            panel1.Paint += new PaintEventHandler(forceControl_Paint);
        }


        /// <summary>
        /// Charger les paramètres de la sauvegarde 
        /// </summary>
        /// <param name="settings"></param>
        public void LoadComponentSettings(ForceControlSettings settings)
        {
            // Setting Checked raises the change handler, which enables or disables the temperature
            // chooser to match.
            cBsecureMode.Checked = settings.SecureModeChecked;
            horizontalValueChooserTriggerTemp.Value = settings.SecureTemperature;
            // The settings must hold at least four intensities or the indexer throws.
            for (int i = 0; i < 4; i++)
            {
                horizontalValueChooserForceCanal[i].Value = settings.CanalIntensity[i];
            }
        }

        /// <summary>
        /// Sauvegarder les paramètres
        /// </summary>
        /// <param name="settings"></param>
        public void SaveComponentSettings(ForceControlSettings settings)
        {
            settings.SecureModeChecked = cBsecureMode.Checked;
            settings.SecureTemperature = horizontalValueChooserTriggerTemp.Value ;
            for (int i = 0; i < 4; i++)
            {
                settings.CanalIntensity[i] = horizontalValueChooserForceCanal[i].Value;
            }
        }

        /// <summary>
        /// Gestionnaire de e Paint pour la panel ce qui permet de dessiner sur notre zone
        /// </summary>
        void forceControl_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            //Créer la liste des stylo
            Pen[] pens = new Pen[4];
            pens[0] = new Pen(Color.Blue, 2);
            pens[1] = new Pen(Color.Green, 2);
            pens[2] = new Pen(Color.Orange, 2);
            pens[3] = new Pen(Color.Red, 2);

            //Créer la liste des points pour les connecteurs
            Point[] points = new Point[4];
            points[0] = new Point(20, 50);
            points[1] = new Point(180, 50);
            points[2] = new Point(20, 145);
            points[3] = new Point(180, 145);

            // Each dot sits just below its channel chooser. Channel 1 at (12,15) gets its dot at
            // (20,50). Upper dots get a white rim, lower ones a black one.
            for ( int i=0;i<4;i++)
            {

                GraphicsPath connector = new GraphicsPath();
                // A 360-degree pie gives a full 10-pixel circle whose top-left corner is the
                // point.
                connector.AddPie(points[i].X, points[i].Y, 10, 10, 0, 360);
                Pen p = new Pen((i<2)?Color.White:Color.Black, 2);
                p.LineJoin = LineJoin.Round;
                e.Graphics.DrawPath(p, connector);
                SolidBrush generalBrush = new SolidBrush(pens[i].Color);
                e.Graphics.FillPath(generalBrush, connector);
                generalBrush.Dispose();
                p.Dispose();
                connector.Dispose();
                pens[i].Dispose();

            }
        }

        /// <summary>
        /// Changement de valeur de case à coché de mode sécurité
        /// </summary>
        void cBsecureMode_CheckedChanged(object sender, EventArgs e)
        {
            horizontalValueChooserTriggerTemp.Enabled = cBsecureMode.Checked;
        }

        /// <summary>
        /// Recupérer la valeur des intensités sous forme binaires
        /// </summary>
        /// <param name="index">Index du canal</param>
        /// <returns>Valeur sur un octet</returns>
        public byte GetBinaryForceValue(int index)
        {
            // Chooser values run from 0 to 100, so the byte cast keeps them intact. The index must
            // be 0 to 3 or the list throws.
            return (byte)horizontalValueChooserForceCanal[index].Value;   
        }

        /// <summary>
        /// Obtenir la structure pour la trame série
        /// </summary>
        /// <returns>Structure des paramètre Sécurité pour la trame</returns>
        public ForceParamBinarize GetBinarizeStruct()
        {
            // The temperature is packed even when secure mode is off. Checked with 50 gives flag 1
            // and temperature 50.
            return new ForceParamBinarize() { SecureModeEnable = (short)(cBsecureMode.Checked ? 1 : 0), SecureTemp = (short)horizontalValueChooserTriggerTemp.Value }; 
        }
    }
}
