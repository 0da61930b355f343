using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
namespace AlviVan
{
    /// <summary>
    /// Affiche une zone que l'utulisateur pourra spécifier en 
    /// la parcourant avec des scrools
    /// </summary>
    public class HorizontalValueChooser : UserControl
    {
        /// <summary>
        /// Sentence in which we display the indication of the value
        /// We can use %percent %temp or %time to display the correspondant value
        /// </summary>
        protected string baseText = "";
        protected int maxValue = 100;

        /// <summary>
        /// Initiate a new value chooser object
        /// </summary>
        public HorizontalValueChooser()
        {
            InitializeComponent();
            // The label must exist before the caption can be built. With an empty BaseText, it
            // first shows only the value.
            OnBaseTextChanged();
            // The scroll bar gets its padding for the default MaxValue too.
            MaxValue = maxValue;
            // Setting Value from code also raises the scroll bar ValueChanged, so ValueChanged
            // fires for programmatic changes as well as user ones.
            hScrollBar.ValueChanged += new System.EventHandler(hScrollBar_ValueChanged);
            hScrollBar.Scroll += new ScrollEventHandler(hScrollBar_Scroll);            
        }

        /// <summary>
        /// Suppress resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Field
        /// <summary>
        /// Event déclenché lorsque l'utilisateur change la valeur
        /// </summary>
        public delegate void ValueChangedEventHandler(object sender, EventArgs e);        
        private ValueChangedEventHandler m_event;
        private ValueChangedEventHandler m_scrollFinish;
        #endregion
        
        #region Visual 
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private HScrollBar hScrollBar;
        private Label label;

        private void InitializeComponent()
        {
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // hScrollBar
            // 
            this.hScrollBar.Location = new System.Drawing.Point(0, 16);
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(118, 20);
            this.hScrollBar.TabIndex = 0;
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(1, -1);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(135, 13);
            this.label.TabIndex = 1;
            this.label.Text = "label1";
            this.label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // HorizontalValueChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label);
            this.Controls.Add(this.hScrollBar);
            this.Name = "HorizontalValueChooser";
            this.Size = new System.Drawing.Size(319, 54);
            this.ResumeLayout(false);
            }
        #endregion

        #region Properties
        /// <summary>
        /// Text we use to display the current value
        /// </summary>
        [Localizable(true)]
        [DescriptionAttribute("Base text we use to display label text")]
        public string BaseText
        {
            get { return baseText; }
            set 
            {
                baseText = value;
                OnBaseTextChanged();
            }
        }
        /// <summary>
        /// Min value we can display with the scrool bar
        /// </summary>
        [DescriptionAttribute("Min Value")]
        public int MinValue
        {
            get { return hScrollBar.Minimum; }
            set 
            {
                hScrollBar.Minimum = value;
                OnBaseTextChanged();
            }
        }
        /// <summary>
        /// Max value we can display with the scrool bar
        /// </summary>
        [DescriptionAttribute("Max Value")]
        public int MaxValue
        {
            get { return maxValue; }
            set 
            {
                maxValue = value;
                // The scroll bar can only reach Maximum - LargeChange + 1, so the LargeChange - 1
                // padding keeps MaxValue reachable. With MaxValue 100 and LargeChange 10, Maximum
                // becomes 109 and the highest value is 100. ChangeStep pads it again.
                hScrollBar.Maximum = maxValue + hScrollBar.LargeChange - 1;
                OnBaseTextChanged();
            }
        }
        /// <summary>
        /// Step we use to change the value
        /// </summary>
        [DescriptionAttribute("Change Step")]
        public int ChangeStep
        {
            get { return hScrollBar.LargeChange; }
            set 
            {
                hScrollBar.LargeChange = value;
                // Arrow clicks and page clicks move the value by the same step.
                hScrollBar.SmallChange = value;
                MaxValue = maxValue;
            }
        }
        /// <summary>
        /// Width of Hscrolbar
        /// </summary>
        [DescriptionAttribute("HScroolWidth")]
        public int ScroolWidth
        {
            get { return hScrollBar.Size.Width; }
            set { hScrollBar.Size = new System.Drawing.Size(value, this.hScrollBar.Size.Height); }
        }

        /// <summary>
        /// Value we use to change the scrool bar
        /// </summary>
        public int Value
        {
            get { return hScrollBar.Value; }
            // The scroll bar throws ArgumentOutOfRangeException for a value outside Minimum and
            // Maximum.
            set { hScrollBar.Value = value; OnBaseTextChanged(); }
        }
        #endregion
        #region Events
        /// <summary>
        /// Event occurs when the user change the value
        /// </summary>
        [DescriptionAttribute("Fires when the value is changed")]
        [CategoryAttribute("Action")]
        public event ValueChangedEventHandler ValueChanged
        {
            add
            {
                // The subscriber list is swapped atomically. If another thread changed the field
                // between the read and the exchange, CompareExchange returns the newer list and
                // the combine is retried on it.
                ValueChangedEventHandler current = this.m_event;
                ValueChangedEventHandler comparand;
                do
                {
                    comparand = current;
                    ValueChangedEventHandler updated = (ValueChangedEventHandler)Delegate.Combine(comparand, value);
                        current = System.Threading.Interlocked.CompareExchange<ValueChangedEventHandler>(ref this.m_event, updated, comparand);
                }
                while (current != comparand);
            }
            remove
            {
                // This uses the same retry loop as add, so concurrent removals never drop each
                // other's changes.
                ValueChangedEventHandler current = this.m_event;
                ValueChangedEventHandler comparand;
                do
                {
                    comparand = current;
                    ValueChangedEventHandler updated = (ValueChangedEventHandler)Delegate.Remove(comparand, value);
                    current = System.Threading.Interlocked.CompareExchange<ValueChangedEventHandler>(ref this.m_event, updated, comparand);
                }
                while (current != comparand);
            }
        }
        /// <summary>
        /// Fires when the scrool is finish
        /// </summary>
        [DescriptionAttribute("Fires when the scrool if finish")]
        [CategoryAttribute("Action")]
        public event ValueChangedEventHandler ScrollFinish
        {
            add
            {
                ValueChangedEventHandler current = this.m_scrollFinish;
                ValueChangedEventHandler comparand;
                do
                {
                    comparand = current;
                    ValueChangedEventHandler updated = (ValueChangedEventHandler)Delegate.Combine(comparand, value);
                    current = System.Threading.Interlocked.CompareExchange<ValueChangedEventHandler>(ref this.m_scrollFinish, updated, comparand);
                }
                while (current != comparand);
            }
            remove
            {
                ValueChangedEventHandler current = this.m_scrollFinish;
                ValueChangedEventHandler comparand;
                do
                {
                    comparand = current;
                    ValueChangedEventHandler updated = (ValueChangedEventHandler)Delegate.Remove(comparand, value);
                    current = System.Threading.Interlocked.CompareExchange<ValueChangedEventHandler>(ref this.m_scrollFinish, updated, comparand);
                }
                while (current != comparand);
            }
        }
        /// <summary>
        /// Scroll event
        /// End scroll we call finish scroll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // EndScroll arrives once the user has finished a drag, a click or a key scroll.
            // Intermediate thumb moves do not raise ScrollFinish.
            if (e.Type == ScrollEventType.EndScroll && this.m_scrollFinish != null)
                this.m_scrollFinish(this, e);
        }
        /// <summary>
        /// Changing the value of the scrool we have to change the vlue and display corespondant to the new value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void hScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // The caption is refreshed before subscribers run, so they see a label that matches
            // the new value.
            OnBaseTextChanged();
            if (this.m_event != null)
                this.m_event(this, e);
        }
        #endregion
        /// <summary>
        /// We call this function when we have to change the dispay
        /// we try every case corresponding to the different case we can use
        /// </summary>
        protected virtual void OnBaseTextChanged()
        {
            // Each placeholder is tried in turn, and the first that changes the text wins. A later
            // placeholder in the same sentence is left as written, so "%percent at %temp" only
            // gets the percentage.
            label.Text = baseText.Replace("%percent", hScrollBar.Value + "%");
            if (label.Text == baseText)
                label.Text = baseText.Replace("%temp", hScrollBar.Value + "°C");
            if (label.Text == baseText)
            {
                // if user wants to display a duration
                if (maxValue > 60) // if it's more than 60 min, we display "x h xx mn"
                {
                    // With 135, this gives "2h15mn". Minutes are always padded to two digits.
                    int heur = hScrollBar.Value / 60; 
                    int minutes = hScrollBar.Value % 60; 
                    label.Text = baseText.Replace("%time", string.Format("{0}h{1:00}mn", heur, minutes));
                }
                else // else we display "x mn"
                    label.Text = baseText.Replace("%time", hScrollBar.Value + "mn");
            }
            // If no placeholder was found, the value is appended to the sentence. "Volume " gives
            // "Volume 42", and an empty BaseText shows the bare value.
            if (label.Text == baseText)
                    label.Text = baseText + hScrollBar.Value;
        }
    }
}
