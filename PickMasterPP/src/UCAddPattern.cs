/*
 * Lists, in a single-select list, every pattern of the current project whose ID is not among the
 * caller's Patterns, and returns the one picked. The caller sets Patterns before
 * UpdateDataToControls fills the list. Each selection change turns OK on or off, and
 * UpdateDataFromControls copies the selected item's pattern into Pattern.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class UCAddPattern : UCBase
    {
        private System.ComponentModel.IContainer components = null;
        private ListViewEx _lsvPatterns;
        private ColumnHeader _colPattern;
        private ImageList imageList1;

        /// <summary>
        /// Set by UpdateDataFromControls to the selected pattern, or to null when nothing is
        /// selected.
        /// </summary>
        private ContainerPattern m_patten = null;
        public ContainerPattern Pattern
        {
            get
            {
                return m_patten;
            }
            set
            {
                m_patten = value;
            }
        }

        /// <summary>
        /// Patterns to leave out, matched by ID; it starts empty, so every project pattern is
        /// listed unless the caller sets it.
        /// </summary>
        private ContainerPatternCollection m_refPatterns = new ContainerPatternCollection();
        public ContainerPatternCollection Patterns
        {
            get
            {
                return m_refPatterns;
            }
            set
            {
                m_refPatterns = value;
            }
        }

        public UCAddPattern()
            : base()
        {
            InitializeComponent();
            BuildControl();
        }

        private void BuildControl()
        {
            UIDef.InitImageListCtrl(imageList1);
            _lsvPatterns.Columns[0].Text = Resources.AddJobContainerPattern_ContainerPatternColumn;
        }

        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();
            // The new list has no selection yet, so OK starts disabled.
            this.SendOKEnabled(false);

            foreach (ContainerPattern pattern in PPProject.Project.Patterns)
            {
                bool bAdded = false;
                // A pattern is skipped if any excluded pattern has the same ID. For example,
                // project IDs 1, 2, 3 with Patterns holding 2 lists only 1 and 3.
                foreach (ContainerPattern ptn in this.Patterns)
                {
                    if (ptn.ID == pattern.ID)
                    {
                        bAdded = true;
                        break;
                    }
                }

                if (!bAdded)
                {
                    ListViewItem item = new ListViewItem(pattern.Name);
                    // The item carries its pattern, so the selection can be returned without a
                    // lookup.
                    item.Tag = pattern;
                    item.ImageKey = "TN_ImageKey_Pattern";
                    _lsvPatterns.Items.Add(item);
                }
            }
        }

        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();
            if (_lsvPatterns.SelectedItem != null)
                m_patten = _lsvPatterns.SelectedItem.Tag as ContainerPattern;
            else
                m_patten = null;
        }

        private void _lsvPatterns_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_lsvPatterns.SelectedItem != null)
                this.SendOKEnabled(true);
            else
                this.SendOKEnabled(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._lsvPatterns = new ListViewEx();
            this._colPattern = new ColumnHeader();
            this.imageList1 = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // _lsvPatterns
            // 
            this._lsvPatterns.Columns.AddRange(new ColumnHeader[] {
                this._colPattern});
            this._lsvPatterns.EditComboBoxStyle = ComboBoxStyle.DropDownList;
            this._lsvPatterns.EnableSort = true;
            this._lsvPatterns.FullRowSelect = true;
            this._lsvPatterns.Location = new Point(3, 3);
            this._lsvPatterns.MultiSelect = false;
            this._lsvPatterns.Name = "_lsvPatterns";
            this._lsvPatterns.SelectedItem = null;
            this._lsvPatterns.SelectedSubItemIndex = 0;
            this._lsvPatterns.Size = new Size(208, 188);
            this._lsvPatterns.SmallImageList = this.imageList1;
            this._lsvPatterns.TabIndex = 1;
            this._lsvPatterns.UseCompatibleStateImageBehavior = false;
            this._lsvPatterns.View = View.Details;
            this._lsvPatterns.SelectedIndexChanged += new EventHandler(this._lsvPatterns_SelectedIndexChanged);
            // 
            // _colPattern
            // 
            this._colPattern.Text = "Pattern";
            this._colPattern.Width = 201;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // UCAddPattern
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._lsvPatterns);
            this.Name = "UCAddPattern";
            this.Size = new Size(214, 197);
            this.ResumeLayout(false);
        }
    }
}
