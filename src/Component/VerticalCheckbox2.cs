using System;
using System.ComponentModel;

namespace PelteVik.Component
{
    /// <summary>
    /// VerticalCheckBox with the caption and change event that CanalControl uses.
    /// </summary>
    class VerticalCheckbox2 : VerticalCheckBox
    {
        public delegate void ValueChangedEventHandler(object sender, EventArgs e);

        [Category("Action")]
        [Description("Fires when Checked changes")]
        public event ValueChangedEventHandler ValueChanged;

        [Category("Text")]
        [Description("Vertical Text")]
        public string CheckBoxText
        {
            get { return VerticalText; }
            set { VerticalText = value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }
}
