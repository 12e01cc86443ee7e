/*
 * Edits a library item: a text box holds its name, and a panel shows one of four shape editors
 * picked by the item's type. The four editors are created once, all receive the same item, and
 * only the one matching the type sits in the panel. Change events from the name box and from the
 * editors are forwarded as this control's data change, except while values are being loaded.
 * Saving writes the name and then asks the active editor to save its own fields. A toggle button
 * raises SwitchAdvancedSettings and flips its own caption.
 */
using System;
using System.Windows.Forms;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    /// <summary>
    /// UC for edit library item
    /// </summary>
    public class UCEditLibraryItemContainer : UCEditItemBase
    {
        #region event for data changed
        /// <summary>
        /// event for up and down button clicked
        /// </summary>
        public event EventHandler SwitchAdvancedSettings;
        #endregion

        #region data
        /// <summary>
        /// The shape editor now shown in the panel. It is null while no item of one of the four
        /// handled types is set.
        /// </summary>
        private UCEditItemBase _itemEditor;
        private Item m_ItemData;
        public override BaseObject ItemData
        {
            get
            {
                return m_ItemData;
            }
            set
            {
                // A value that is not an Item becomes null. All four editors then receive null,
                // and the panel keeps whatever editor it already showed.
                m_ItemData = value as Item;
                _ub.ItemData = m_ItemData;
                _ug.ItemData = m_ItemData;
                _ucy.ItemData = m_ItemData;
                _uco.ItemData = m_ItemData;
                if (m_ItemData != null)
                {
                    SwitchControl(m_ItemData.ItemType);
                }
            }
        }

        /// <summary>
        /// There is one editor per item type, created with the container and reused. Switching only
        /// moves them in and out of the panel.
        /// </summary>
        private UCEditItemBox _ub = new UCEditItemBox();
        private UCEditItemGroup _ug = new UCEditItemGroup();
        private UCEditItemCyl _ucy = new UCEditItemCyl();
        private UCEditItemCont _uco = new UCEditItemCont();

        #endregion
        public UCEditLibraryItemContainer()
        {
            InitializeComponent();
            BuildControl();
        }

        /// <summary>
        /// build controls
        /// </summary>
        private void BuildControl()
        {
            //sub controls
            _ub.DataChanged += new UCBaseDataChangedEvent(_userControl_DataChanged);
            // All four editors report through the same handler, so a change in any of them raises
            // this control's data change.
            _ug.DataChanged += new UCBaseDataChangedEvent(_userControl_DataChanged);
            _uco.DataChanged += new UCBaseDataChangedEvent(_userControl_DataChanged);
            _ucy.DataChanged += new UCBaseDataChangedEvent(_userControl_DataChanged);
            //set tool tip
            m_toolTip.SetToolTip(_btnAdvanced, Resources.EditItem_AdvancedSettingHelp);
            
            _lbItemName.Text = Resources.EditItem_ItemName;            
            _btnAdvanced.Text = Resources.EditItem_AdvancedSetting_Show;
        }

        /// <summary>
        /// switch controls
        /// </summary>
        /// <param name="it"></param>
        private void SwitchControl(eItemType it)
        {
            //display the editor
            switch (it)
            {
                // Item types other than these four empty the panel and clear _itemEditor.
                case eItemType.Box:
                    AddToPanel(_ub);
                    _itemEditor = _ub;
                    break;
                case eItemType.ItemGroup:
                    AddToPanel(_ug);
                    _itemEditor = _ug;
                    break;
                case eItemType.Cylinder:
                    AddToPanel(_ucy);
                    _itemEditor = _ucy;
                    break;
                case eItemType.Container:
                    AddToPanel(_uco);
                    _itemEditor = _uco;
                    break;
                default:
                    panel1.Controls.Clear();
                    _itemEditor = null;
                    break;

            }
        }
        /// <summary>
        /// add a item edit control to panel with not border, fill the panel
        /// </summary>
        /// <param name="con"></param>
        private void AddToPanel(Control con)
        {
            con.Dock = DockStyle.Fill;
            // Clearing takes out the previous editor without disposing it, so it can be shown
            // again later.
            panel1.Controls.Clear();
            panel1.Controls.Add(con);
        }

        #region update data
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();
            // Suppresses the name box and editor change handlers while values are loaded, so
            // filling the controls is not reported as a user edit.
            _blockEventFlag = true;
            if (m_ItemData != null)
            {
                _tbItemName.Text = m_ItemData.Name;
                SwitchControl(m_ItemData.ItemType);
                if (_itemEditor != null)
                {
                    // Hands the item to the active editor again before it loads its fields.
                    _itemEditor.ItemData = m_ItemData;
                    _itemEditor.UpdateDataToControls();
                }

            }
            _blockEventFlag = false;
        }

        private void _tbItemName_TextChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
                return;
            SendDataChanged(true);
        }

        private void _btnAdvance_Click(object sender, EventArgs e)
        {
            // Raised with a null sender and null arguments before the caption changes, so
            // listeners cannot rely on either.
            if (SwitchAdvancedSettings != null)
                SwitchAdvancedSettings(null, null);
            //update ui button
            if (_btnAdvanced.Tag == null)
            {
                //show advanced setting
                _btnAdvanced.Text = Resources.EditItem_AdvancedSetting_Hide;
                _btnAdvanced.Tag = true;
            }
            else
            {
                //hide advanced setting
                _btnAdvanced.Text = Resources.EditItem_AdvancedSetting_Show;
                _btnAdvanced.Tag = null;
            }
                        
        }

        private void _userControl_DataChanged(object sender, bool e)
        {
            if (_blockEventFlag)
                return;
            // The editor's bool argument is ignored, and the change is always reported as true.
            SendDataChanged(true);
        }
        #endregion

        #region save data
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();
            // Requires ItemData to have been set to an Item. The name is written before the active
            // editor saves its own fields.
            m_ItemData.Name = _tbItemName.Text;
            if (_itemEditor != null)
                _itemEditor.UpdateDataFromControls();
        }

        #endregion

        #region ui code
        private System.ComponentModel.IContainer components = null;
        private Label _lbItemName;
        private TextBox _tbItemName;
        private Panel panel1;
        private Button _btnAdvanced;
        private Panel panel2;
        private ToolTip m_toolTip;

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
            if (disposing)
            {
                _ub.Dispose();
                _ug.Dispose();
                _ucy.Dispose();
                _uco.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._lbItemName = new System.Windows.Forms.Label();
            this._tbItemName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._btnAdvanced = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lbItemName
            // 
            this._lbItemName.AutoSize = true;
            this._lbItemName.Location = new System.Drawing.Point(3, 15);
            this._lbItemName.Name = "_lbItemName";
            this._lbItemName.Size = new System.Drawing.Size(35, 13);
            this._lbItemName.TabIndex = 0;
            this._lbItemName.Text = "Name";
            // 
            // _tbItemName
            // 
            this._tbItemName.AcceptsReturn = true;
            this._tbItemName.AcceptsTab = true;
            this._tbItemName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbItemName.Location = new System.Drawing.Point(44, 11);
            this._tbItemName.Name = "_tbItemName";
            this._tbItemName.Size = new System.Drawing.Size(255, 20);
            this._tbItemName.TabIndex = 1;
            this._tbItemName.TextChanged += new System.EventHandler(this._tbItemName_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(433, 158);
            this.panel1.TabIndex = 1;
            // 
            // _btnAdvanced
            // 
            this._btnAdvanced.Location = new System.Drawing.Point(270, 208);
            this._btnAdvanced.Name = "_btnAdvanced";
            this._btnAdvanced.Size = new System.Drawing.Size(163, 27);
            this._btnAdvanced.TabIndex = 2;
            this._btnAdvanced.Text = "Show Advanced Settings >>";
            this._btnAdvanced.UseVisualStyleBackColor = true;
            this._btnAdvanced.Click += new System.EventHandler(this._btnAdvance_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._tbItemName);
            this.panel2.Controls.Add(this._lbItemName);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(433, 38);
            this.panel2.TabIndex = 0;
            // 
            // UCEditLibraryItemContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnAdvanced);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "UCEditLibraryItemContainer";
            this.Size = new System.Drawing.Size(436, 242);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
