/*
 * A Windows Forms user control that edits a relay schedule in one of two modes: a one-row grid of
 * 48 cells where clicking toggles each cell on (red) or off (white), or a single curve drawn in
 * the embedded polyline editor. The chosen mode and an optional temperature trigger are copied to
 * and from a RelaisControlSettings object by LoadComponentSettings and SaveComponentSettings, and
 * packed into a RelaisBinarize struct by GetBinarizeStruct. A cell's on/off state lives only in
 * its Tag, where non-null means on, and every method that reads or writes the grid relies on that.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlviVan;

#endregion

namespace PelteVik
{
  public class RelaisControl : UserControl
  {
    #region Variables

    /// <summary>
    /// GetBinarizeStruct packs exactly 3 x 16 = 48 cell values, so this count and that loop must
    /// stay in step.
    /// </summary>
    public const int cRelaisValues = 48;

    #endregion

    #region Controls

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.DataGridView dataGridControlLabel;
    private System.Windows.Forms.DataGridView dataGridControlRelais;
    private AlviVan.HorizontalValueChooser horizontalValueChooserTriggerTemp;
    private System.Windows.Forms.CheckBox checkBoxTrigger;
    private PelteVik.Component.PolyLineEditorControl polyLineEditorControl;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.RadioButton radioButtonGrid;
    private System.Windows.Forms.RadioButton radioButtonCurve;
    private System.Windows.Forms.Button buttonReset;

    #endregion

    #region Properties

    public DataGridView DataGridControlRelais
    {
      get
      {
        return this.dataGridControlRelais;
      }
    }

    #endregion

    #region Constructors

    public RelaisControl()
    {
      Program.ApplyUICulture();
      InitializeComponent();
      this.dataGridControlRelais.ColumnCount = cRelaisValues; 
      this.dataGridControlRelais.Rows.Add();
      
      // Both grids are 638 pixels wide in Fill mode, so each of these 24 label cells sits above
      // two relay cells.
      this.dataGridControlLabel.ColumnCount = 24;
      this.dataGridControlLabel.Rows.Add();
      
      this.dataGridControlRelais.ClearSelection();
      this.dataGridControlLabel.ClearSelection();

      int i = 0;
      foreach (DataGridViewCell cell in this.dataGridControlLabel.Rows[0].Cells)
      {
        // Labels run from "00h" to "23h".
        cell.Value = string.Format("{0:00}h", i++);
      }

      {
        List<System.Drawing.Color> colorList = new List<Color>();
        colorList.Add(Color.Blue);
        this.polyLineEditorControl.Init(colorList,new Rectangle(new Point(50,50),new Size(400,180)),"Tension","",Strings.resources.CurveLegendeTime,12," V");
        this.polyLineEditorControl.SetActivePolyline(0);
        this.polyLineEditorControl.SetEnablePolyLine(0, true);
        // Both radio buttons are still unchecked here, so neither branch of the handler runs, and
        // it only hides the curve editor and reset button and shows the grids.
        radioButtonCurve_CheckedChanged(this.radioButtonGrid, null);
      }
    }

    #endregion

    #region Methods

    public void Init()
    {
      this.dataGridControlRelais.ClearSelection();
      this.dataGridControlLabel.ClearSelection();
    }

    private void dataGridControlRelais_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
    {
      updateDataGridSelectedCells();
    }

    private void dataGridControlRelais_MouseLeave(object sender, EventArgs e)
    {
      updateDataGridSelectedCells();
    }

    /// <summary>
    /// Runs on both CellMouseUp and MouseLeave: every selected cell has its Tag flipped and is
    /// recoloured, so dragging across already-red cells turns them white.
    /// </summary>
    private void updateDataGridSelectedCells()
    {
      foreach (DataGridViewCell cell in this.dataGridControlRelais.SelectedCells)
      {
        if (cell.Tag == null)
        {
          cell.Tag = true;
        }
        else
        {
          cell.Tag = null;
        }
        cell.Style.BackColor = cell.Tag == null ? Color.White : Color.Red;
      }
      // Clearing the selection is what stops the MouseLeave that follows a MouseUp from toggling
      // the same cells back.
      this.dataGridControlRelais.ClearSelection();
    }
    #endregion

    
    
    public void LoadComponentSettings(RelaisControlSettings settings)
    {
      this.checkBoxTrigger.Checked = settings.EnableTrigger;
      this.horizontalValueChooserTriggerTemp.Value = settings.horizontalValueChooserTriggerTemp;
      this.horizontalValueChooserTriggerTemp.Enabled = checkBoxTrigger.Checked;

      int i = 0; 
      foreach (DataGridViewCell cell in this.DataGridControlRelais.Rows[0].Cells)
      {
        // settings.grid must hold at least one entry per cell, 48 in all, or the index runs past
        // its end.
        cell.Tag = settings.grid[i++] ? (object)true : null;
        cell.Style.BackColor = cell.Tag == null ? Color.White : Color.Red;
      }
      // Each assignment raises the shared CheckedChanged handler, which updates which editor is
      // visible.
      this.radioButtonCurve.Checked = settings.curveChecked;
      this.radioButtonGrid.Checked = !settings.curveChecked;
      this.polyLineEditorControl.LoadPolyLine(0,settings.CurveControlSettings.times,settings.CurveControlSettings.intensity,settings.CurveControlSettings.count);
      this.polyLineEditorControl.Invalidate();
    }

    public void SaveComponentSettings(RelaisControlSettings settings)
    {
      settings.EnableTrigger = checkBoxTrigger.Checked;
      settings.horizontalValueChooserTriggerTemp = horizontalValueChooserTriggerTemp.Value;
      int i = 0; foreach (DataGridViewCell cell in this.DataGridControlRelais.Rows[0].Cells)
      {
        settings.grid[i++] = cell.Tag != null;
      }
      settings.curveChecked = radioButtonCurve.Checked;
      // The arrays and count are passed by ref so the editor can write replacement values back
      // into the settings.
      this.polyLineEditorControl.SavePolyLine(0, ref settings.CurveControlSettings.times, ref settings.CurveControlSettings.intensity, ref settings.CurveControlSettings.count);
    }
    public RelaisBinarize GetBinarizeStruct()
    {
      RelaisBinarize ret = new RelaisBinarize();

      int ii = 0;
      int[] values = new int[cRelaisValues];
      foreach (DataGridViewCell cell in this.DataGridControlRelais.Rows[0].Cells)
      {
        values[ii++] = (cell.Tag == null ? 0 : 1);
      }

      // Word i takes cells i*16 to i*16+15, with the first cell in the lowest bit: if only cells 0
      // and 17 are on, word 0 is 1 and word 1 is 2; if cell 15 is on, the int 32768 casts to the
      // short -32768.
      ii = 0;
      for (int i = 0; i < 3; i++)
      {
        BitArray bits = new BitArray(16);
        for (int j = 0; j < bits.Count; j++ )
        {
          bits.Set(j, values[ii++] == 1);
        }

        int[] array = new int[1];
        bits.CopyTo(array, 0);
        ret.values[i] = (short) array[0];
      }
      ret.enableTrigger = (byte)(this.checkBoxTrigger.Checked ? 1 : 0);
      // The designer limits the chooser to 0 to 100, which fits in a byte.
      ret.triggerValue = (byte)this.horizontalValueChooserTriggerTemp.Value;
      ret.enableCurve = (byte)(this.radioButtonCurve.Checked ? 1 : 0);
      this.polyLineEditorControl.WriteBinarizeStruct(ref ret.curve);
      return ret;
    }

    private void checkBoxTrigger_CheckedChanged(object sender, EventArgs e)
    {
      this.horizontalValueChooserTriggerTemp.Enabled = checkBoxTrigger.Checked;
    }

    /// <summary>
    /// Handler shared by both radio buttons; visibility follows only radioButtonCurve, and the call
    /// to Init clears any grid selection so a later MouseLeave does not toggle it.
    /// </summary>
    private void radioButtonCurve_CheckedChanged(object sender, EventArgs e)
    {
      if (sender == radioButtonCurve && radioButtonCurve.Checked)
      {
        this.radioButtonGrid.Checked = false;
      }
      if (sender == radioButtonGrid && radioButtonGrid.Checked)
      {
        this.radioButtonCurve.Checked = false;
      }
      this.buttonReset.Visible = this.polyLineEditorControl.Visible = radioButtonCurve.Checked;
      this.dataGridControlLabel.Visible = this.dataGridControlRelais.Visible = !radioButtonCurve.Checked;
      this.Init();
    }

    private void buttonReset_Click(object sender, EventArgs e)
    {
      polyLineEditorControl.ResetCurrentPolyline();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Besides layout, this wires the relay grid's CellMouseUp and MouseLeave to the toggle logic
    /// and points both radio buttons at one handler.
    /// </summary>
    private void InitializeComponent()
    {
    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
    this.dataGridControlLabel = new System.Windows.Forms.DataGridView();
    this.dataGridControlRelais = new System.Windows.Forms.DataGridView();
    this.checkBoxTrigger = new System.Windows.Forms.CheckBox();
    this.groupBox1 = new System.Windows.Forms.GroupBox();
    this.radioButtonGrid = new System.Windows.Forms.RadioButton();
    this.radioButtonCurve = new System.Windows.Forms.RadioButton();
    this.horizontalValueChooserTriggerTemp = new AlviVan.HorizontalValueChooser();
    this.polyLineEditorControl = new PelteVik.Component.PolyLineEditorControl();
    this.buttonReset = new System.Windows.Forms.Button();
    ((System.ComponentModel.ISupportInitialize)(this.dataGridControlLabel)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.dataGridControlRelais)).BeginInit();
    this.groupBox1.SuspendLayout();
    this.SuspendLayout();
    // 
    // dataGridControlLabel
    // 
    this.dataGridControlLabel.AllowUserToAddRows = false;
    this.dataGridControlLabel.AllowUserToDeleteRows = false;
    this.dataGridControlLabel.AllowUserToResizeColumns = false;
    this.dataGridControlLabel.AllowUserToResizeRows = false;
    dataGridViewCellStyle1.NullValue = null;
    this.dataGridControlLabel.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
    this.dataGridControlLabel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
    this.dataGridControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.dataGridControlLabel.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
    this.dataGridControlLabel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
    this.dataGridControlLabel.ColumnHeadersVisible = false;
    dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
    dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
    dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Maroon;
    dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
    dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
    this.dataGridControlLabel.DefaultCellStyle = dataGridViewCellStyle2;
    this.dataGridControlLabel.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
    this.dataGridControlLabel.Enabled = false;
    this.dataGridControlLabel.EnableHeadersVisualStyles = false;
    this.dataGridControlLabel.Location = new System.Drawing.Point(19, 218);
    this.dataGridControlLabel.MultiSelect = false;
    this.dataGridControlLabel.Name = "dataGridControlLabel";
    this.dataGridControlLabel.ReadOnly = true;
    this.dataGridControlLabel.RowHeadersVisible = false;
    this.dataGridControlLabel.RowTemplate.ReadOnly = true;
    this.dataGridControlLabel.ScrollBars = System.Windows.Forms.ScrollBars.None;
    this.dataGridControlLabel.Size = new System.Drawing.Size(638, 24);
    this.dataGridControlLabel.TabIndex = 1;
    // 
    // dataGridControlRelais
    // 
    this.dataGridControlRelais.AllowUserToAddRows = false;
    this.dataGridControlRelais.AllowUserToDeleteRows = false;
    this.dataGridControlRelais.AllowUserToResizeColumns = false;
    this.dataGridControlRelais.AllowUserToResizeRows = false;
    dataGridViewCellStyle3.NullValue = null;
    this.dataGridControlRelais.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
    this.dataGridControlRelais.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
    this.dataGridControlRelais.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
    this.dataGridControlRelais.ColumnHeadersVisible = false;
    dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
    dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
    dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Maroon;
    dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
    dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
    this.dataGridControlRelais.DefaultCellStyle = dataGridViewCellStyle4;
    this.dataGridControlRelais.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
    this.dataGridControlRelais.EnableHeadersVisualStyles = false;
    this.dataGridControlRelais.Location = new System.Drawing.Point(19, 242);
    this.dataGridControlRelais.Name = "dataGridControlRelais";
    this.dataGridControlRelais.ReadOnly = true;
    this.dataGridControlRelais.RowHeadersVisible = false;
    this.dataGridControlRelais.RowTemplate.ReadOnly = true;
    this.dataGridControlRelais.ScrollBars = System.Windows.Forms.ScrollBars.None;
    this.dataGridControlRelais.Size = new System.Drawing.Size(638, 25);
    this.dataGridControlRelais.TabIndex = 0;
    this.dataGridControlRelais.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridControlRelais_CellMouseUp);
    this.dataGridControlRelais.MouseLeave += new System.EventHandler(this.dataGridControlRelais_MouseLeave);
    // 
    // checkBoxTrigger
    // 
    this.checkBoxTrigger.Location = new System.Drawing.Point(11, 19);
    this.checkBoxTrigger.Name = "checkBoxTrigger";
    this.checkBoxTrigger.Size = new System.Drawing.Size(61, 17);
    this.checkBoxTrigger.TabIndex = 23;
    this.checkBoxTrigger.Text = "Actif";
    this.checkBoxTrigger.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this.checkBoxTrigger.UseVisualStyleBackColor = false;
    this.checkBoxTrigger.CheckedChanged += new System.EventHandler(this.checkBoxTrigger_CheckedChanged);
    // 
    // groupBox1
    // 
    this.groupBox1.Controls.Add(this.checkBoxTrigger);
    this.groupBox1.Controls.Add(this.horizontalValueChooserTriggerTemp);
    this.groupBox1.Location = new System.Drawing.Point(17, 120);
    this.groupBox1.Name = "groupBox1";
    this.groupBox1.Size = new System.Drawing.Size(131, 84);
    this.groupBox1.TabIndex = 28;
    this.groupBox1.TabStop = false;
    this.groupBox1.Text = "Déclenchement par T°";
    // 
    // radioButtonGrid
    // 
    this.radioButtonGrid.AutoSize = true;
    this.radioButtonGrid.Location = new System.Drawing.Point(17, 42);
    this.radioButtonGrid.Name = "radioButtonGrid";
    this.radioButtonGrid.Size = new System.Drawing.Size(129, 17);
    this.radioButtonGrid.TabIndex = 29;
    this.radioButtonGrid.TabStop = true;
    this.radioButtonGrid.Text = "Réglage plage horaire";
    this.radioButtonGrid.UseVisualStyleBackColor = true;
    this.radioButtonGrid.CheckedChanged += new System.EventHandler(this.radioButtonCurve_CheckedChanged);
    // 
    // radioButtonCurve
    // 
    this.radioButtonCurve.AutoSize = true;
    this.radioButtonCurve.Location = new System.Drawing.Point(17, 18);
    this.radioButtonCurve.Name = "radioButtonCurve";
    this.radioButtonCurve.Size = new System.Drawing.Size(119, 17);
    this.radioButtonCurve.TabIndex = 30;
    this.radioButtonCurve.TabStop = true;
    this.radioButtonCurve.Text = "Réglage par courbe";
    this.radioButtonCurve.UseVisualStyleBackColor = true;
    this.radioButtonCurve.CheckedChanged += new System.EventHandler(this.radioButtonCurve_CheckedChanged);
    // 
    // horizontalValueChooserTriggerTemp
    // 
    this.horizontalValueChooserTriggerTemp.BackColor = System.Drawing.Color.Transparent;
    this.horizontalValueChooserTriggerTemp.BaseText = "%temp";
    this.horizontalValueChooserTriggerTemp.ChangeStep = 1;
    this.horizontalValueChooserTriggerTemp.Location = new System.Drawing.Point(11, 42);
    this.horizontalValueChooserTriggerTemp.MaxValue = 100;
    this.horizontalValueChooserTriggerTemp.MinValue = 0;
    this.horizontalValueChooserTriggerTemp.Name = "horizontalValueChooserTriggerTemp";
    this.horizontalValueChooserTriggerTemp.ScroolWidth = 102;
    this.horizontalValueChooserTriggerTemp.Size = new System.Drawing.Size(109, 36);
    this.horizontalValueChooserTriggerTemp.TabIndex = 24;
    this.horizontalValueChooserTriggerTemp.Value = 50;
    // 
    // polyLineEditorControl
    // 
    this.polyLineEditorControl.Cursor = System.Windows.Forms.Cursors.No;
    this.polyLineEditorControl.Location = new System.Drawing.Point(167, 18);
    this.polyLineEditorControl.Name = "polyLineEditorControl";
    this.polyLineEditorControl.Size = new System.Drawing.Size(490, 260);
    this.polyLineEditorControl.TabIndex = 25;
    // 
    // buttonReset
    // 
    this.buttonReset.Location = new System.Drawing.Point(17, 65);
    this.buttonReset.Name = "buttonReset";
    this.buttonReset.Size = new System.Drawing.Size(131, 41);
    this.buttonReset.TabIndex = 31;
    this.buttonReset.Text = "Remise a zéro de la courbe";
    this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
    // 
    // RelaisControl
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.BackColor = System.Drawing.Color.LightGray;
    this.Controls.Add(this.buttonReset);
    this.Controls.Add(this.radioButtonCurve);
    this.Controls.Add(this.radioButtonGrid);
    this.Controls.Add(this.groupBox1);
    this.Controls.Add(this.polyLineEditorControl);
    this.Controls.Add(this.dataGridControlLabel);
    this.Controls.Add(this.dataGridControlRelais);
    this.Name = "RelaisControl";
    this.Size = new System.Drawing.Size(676, 298);
    ((System.ComponentModel.ISupportInitialize)(this.dataGridControlLabel)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.dataGridControlRelais)).EndInit();
    this.groupBox1.ResumeLayout(false);
    this.ResumeLayout(false);
    this.PerformLayout();

    }

    #endregion
  }
}
