/*
 * Hosts one of four kind-specific item editors in a panel and keeps it, the name box and the
 * template list in step with one shared Item. Setting ItemData hands that Item to all four
 * editors, and setting CurrentItemType swaps the shown editor and reloads every control. Edits in
 * an editor reset the template choice to its first entry and raise DataChanged upward; picking a
 * template copies it into the item. Templates are loaded once at construction and reloaded after a
 * save.
 */
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PickMasterPP.UI
{
	public class UCEditItemContainer : UCEditItemBase
	{
		public UCEditItemAdvanced UcItemAdvanced;

		/// <summary>
		/// Null until CurrentItemType is first set; the update methods skip it while null.
		/// </summary>
		private UCEditItemBase _itemEditor;

		private Item m_ItemData;

		private ItemCollection m_itemList;

		/// <summary>
		/// The four editors are built once and reused, so each keeps the DataChanged handler
		/// attached in BuildControl across kind switches.
		/// </summary>
		private UCEditItemBox _ub = new UCEditItemBox();

		private UCEditItemCyl _ucyl = new UCEditItemCyl();

		private UCEditItemGroup _ug = new UCEditItemGroup();

		private UCEditItemCont _uc = new UCEditItemCont();

		/// <summary>
		/// Holds templates of every kind; UpdateItemLibraryToUI filters it by the current item's
		/// type.
		/// </summary>
		private ItemCollection m_libItemList = new ItemCollection();

		private IContainer components;

		private Label _lbItemName;

		private TextBox _tbItemName;

		private Panel panel1;

		private Button _btnAdvanced;

		private Panel panel2;

		private ComboBox _cbItemLibary;

		private Label _lbLibary;

		private Button _btnExport;

		private ToolTip m_toolTip;

		/// <summary>
		/// Set ItemData first: SwitchControl reloads the controls, and with no item the name and
		/// editor are left untouched.
		/// </summary>
		public eItemType CurrentItemType
		{
			set
			{
				SwitchControl(value);
			}
		}

		public override BaseObject ItemData
		{
			get
			{
				return m_ItemData;
			}
			set
			{
				// A value that is not an Item throws InvalidCastException here; null passes
				// through.
				m_ItemData = (Item)(object)value;
				_ub.ItemData = m_ItemData;
				_ucyl.ItemData = m_ItemData;
				_ug.ItemData = m_ItemData;
				_uc.ItemData = m_ItemData;
			}
		}

		public ItemCollection ItemList
		{
			get
			{
				return m_itemList;
			}
			set
			{
				m_itemList = value;
			}
		}

		public event EventHandler SwitchAdvancedSettings;

		public UCEditItemContainer()
		{
			InitializeComponent();
			BuildControl();
		}

		private void BuildControl()
		{
			_ub.DataChanged += _userControl_DataChanged;
			_ucyl.DataChanged += _userControl_DataChanged;
			_ug.DataChanged += _userControl_DataChanged;
			_uc.DataChanged += _userControl_DataChanged;
			m_toolTip.SetToolTip(_cbItemLibary, Resources.EditItem_ItemLibraryHelp);
			m_toolTip.SetToolTip(_btnExport, Resources.EditItem_SaveAsLibraryHelp);
			m_toolTip.SetToolTip(_btnAdvanced, Resources.EditItem_AdvancedSettingHelp);
			_lbItemName.Text = Resources.EditItem_ItemName;
			_lbLibary.Text = Resources.EditItem_ItemLibrary;
			_btnExport.Text = Resources.EditItem_SaveAsLibrary;
			_btnAdvanced.Text = Resources.EditItem_AdvancedSetting_Show;
			ReadItemLibrary();
		}

		private void SwitchControl(eItemType it)
		{
			switch (it)
			{
			case eItemType.Box:
				AddToPanel(_ub);
				_itemEditor = _ub;
				_btnExport.Visible = true;
				_btnExport.Enabled = true;
				break;
			case eItemType.Container:
				AddToPanel(_uc);
				_itemEditor = _uc;
				_btnExport.Visible = true;
				_btnExport.Enabled = true;
				break;
			case eItemType.Cylinder:
				AddToPanel(_ucyl);
				_itemEditor = _ucyl;
				_btnExport.Visible = true;
				_btnExport.Enabled = true;
				break;
			case eItemType.ItemGroup:
				AddToPanel(_ug);
				_itemEditor = _ug;
				// Groups get no save button, so only boxes, containers and cylinders can become
				// templates.
				_btnExport.Visible = false;
				_btnExport.Enabled = false;
				break;
			}
			UpdateDataToControls();
		}

		private void AddToPanel(Control con)
		{
			con.Dock = DockStyle.Fill;
			// Clear only detaches the previous editor, leaving it ready to be added back later.
			panel1.Controls.Clear();
			panel1.Controls.Add(con);
		}

		public override void UpdateDataFromControls()
		{
			base.UpdateDataFromControls();
			m_ItemData.Name = _tbItemName.Text;
			if (_itemEditor != null)
			{
				_itemEditor.UpdateDataFromControls();
			}
		}

		public override void UpdateDataToControls()
		{
			base.UpdateDataToControls();
			// Blocks the change handlers so that loading values into the controls is not reported
			// as a user edit.
			base._blockEventFlag = true;
			if (m_ItemData != null)
			{
				_tbItemName.Text = m_ItemData.Name;
				if (_itemEditor != null)
				{
					_itemEditor.ItemData = m_ItemData;
					_itemEditor.UpdateDataToControls();
				}
			}
			UpdateItemLibraryToUI();
			base._blockEventFlag = false;
		}

		private void ReadItemLibrary()
		{
			m_libItemList = ItemCollection.LoadTemplateItems();
		}

		private void UpdateItemLibraryToUI()
		{
			if (m_ItemData == null)
			{
				return;
			}
			_cbItemLibary.Items.Clear();
			// Index 0 is always the customized entry, meaning no template. With two cylinder
			// templates the list has three entries, and indexes 1 and 2 map to items[0] and
			// items[1].
			_cbItemLibary.Items.Add(Resources.EditItemManager_LibraryCustomized);
			ItemCollection items = m_libItemList.GetItems(m_ItemData.ItemType);
			if (items.Count == 0)
			{
				_cbItemLibary.Enabled = false;
			}
			else
			{
				_cbItemLibary.Enabled = true;
				for (int i = 0; i < items.Count; i++)
				{
					_cbItemLibary.Items.Add(items[i]);
				}
			}
			_cbItemLibary.SelectedIndex = 0;
		}

		private void _cbItemLibary_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_cbItemLibary.SelectedIndex != 0)
			{
				Item item = _cbItemLibary.SelectedItem as Item;
				// m_ItemData stays the same object, so the editor is handed it again and
				// refreshed.
				m_ItemData.CloneFromObjOrLib(item, true);
				if (_itemEditor != null)
				{
					_itemEditor.ItemData = m_ItemData;
					_itemEditor.UpdateDataToControls();
					// The advanced panel is refreshed only while shown; UcItemAdvanced must be
					// assigned by the owner before a template is picked.
					if (UcItemAdvanced.Visible)
					{
						UcItemAdvanced.RefItem = m_ItemData;
						UcItemAdvanced.UpdateDataToControls();
					}
					m_ItemData.UpdateLinkedGC(false);
					SendDataChanged(true);
				}
			}
		}

		private void _tbItemName_TextChanged(object sender, EventArgs e)
		{
			if (!_blockEventFlag)
			{
				SendDataChanged(true);
			}
		}

		private void _btnAdvance_Click(object sender, EventArgs e)
		{
			if (SwitchAdvancedSettings != null)
			{
				SwitchAdvancedSettings(null, null);
			}
			// Tag records the toggle: null means hidden, true means shown, matching the initial
			// Show text.
			if (_btnAdvanced.Tag == null)
			{
				_btnAdvanced.Text = Resources.EditItem_AdvancedSetting_Hide;
				_btnAdvanced.Tag = true;
			}
			else
			{
				_btnAdvanced.Text = Resources.EditItem_AdvancedSetting_Show;
				_btnAdvanced.Tag = null;
			}
		}

		private void _userControl_DataChanged(object sender, bool e)
		{
			if (!_blockEventFlag)
			{
				// Marks the item as customized after an edit; the selection handler does nothing
				// at index 0, so no template is reapplied.
				if (_cbItemLibary.Items.Count > 0)
				{
					_cbItemLibary.SelectedIndex = 0;
				}
				SendDataChanged(true);
			}
		}

		private void _btnExport_Click(object sender, EventArgs e)
		{
			FrmAddIntoLib frmAddIntoLib = new FrmAddIntoLib();
			frmAddIntoLib.Text = Resources.EditItem_SaveAsLibrary;
			List<string> list = new List<string>();
			// Names are gathered from templates of every kind, not only the current one.
			foreach (Item item in m_libItemList)
			{
				list.Add(item.Name);
			}
			frmAddIntoLib.ExistingItemNames = list;
			frmAddIntoLib.LibItemName = m_ItemData.Name;
			frmAddIntoLib.StartPosition = FormStartPosition.Manual;
			frmAddIntoLib.Location = Control.MousePosition;
			if (frmAddIntoLib.ShowDialog() == DialogResult.OK)
			{
				ItemCollection itemCollection = new ItemCollection();
				// A clone is saved under the chosen name, so the edited item keeps its own name.
				Item item2 = m_ItemData.Clone();
				item2.Name = frmAddIntoLib.LibItemName;
				itemCollection.Add(item2);
				// Only the new template is passed in; the library is then read back and the list
				// rebuilt so the new entry appears.
				ItemCollection.SaveTemplateItems(itemCollection);
				Helper.ShowPPPMessageBox(string.Format(Resources.Msg_SaveSucceeded, frmAddIntoLib.LibItemName));
				ReadItemLibrary();
				UpdateItemLibraryToUI();
			}
			frmAddIntoLib.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing)
			{
				_ub.Dispose();
				_ucyl.Dispose();
				_ug.Dispose();
				_uc.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._lbItemName = new System.Windows.Forms.Label();
			this._tbItemName = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this._btnAdvanced = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this._cbItemLibary = new System.Windows.Forms.ComboBox();
			this._lbLibary = new System.Windows.Forms.Label();
			this._btnExport = new System.Windows.Forms.Button();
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
			this._tbItemName.Size = new System.Drawing.Size(138, 20);
			this._tbItemName.TabIndex = 1;
			this._tbItemName.TextChanged += new System.EventHandler(this._tbItemName_TextChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Location = new System.Drawing.Point(0, 70);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(316, 244);
			this.panel1.TabIndex = 1;
			// 
			// _btnAdvanced
			// 
			this._btnAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnAdvanced.Location = new System.Drawing.Point(153, 320);
			this._btnAdvanced.Name = "_btnAdvanced";
			this._btnAdvanced.Size = new System.Drawing.Size(163, 27);
			this._btnAdvanced.TabIndex = 3;
			this._btnAdvanced.Text = "Show Advanced Settings >>";
			this._btnAdvanced.UseVisualStyleBackColor = true;
			this._btnAdvanced.Click += new System.EventHandler(this._btnAdvance_Click);
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.Controls.Add(this._cbItemLibary);
			this.panel2.Controls.Add(this._lbLibary);
			this.panel2.Controls.Add(this._tbItemName);
			this.panel2.Controls.Add(this._lbItemName);
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(316, 64);
			this.panel2.TabIndex = 0;
			// 
			// _cbItemLibary
			// 
			this._cbItemLibary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._cbItemLibary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbItemLibary.FormattingEnabled = true;
			this._cbItemLibary.Location = new System.Drawing.Point(44, 37);
			this._cbItemLibary.Name = "_cbItemLibary";
			this._cbItemLibary.Size = new System.Drawing.Size(138, 21);
			this._cbItemLibary.TabIndex = 6;
			this._cbItemLibary.SelectedIndexChanged += new System.EventHandler(this._cbItemLibary_SelectedIndexChanged);
			// 
			// _lbLibary
			// 
			this._lbLibary.AutoSize = true;
			this._lbLibary.Location = new System.Drawing.Point(4, 40);
			this._lbLibary.Name = "_lbLibary";
			this._lbLibary.Size = new System.Drawing.Size(35, 13);
			this._lbLibary.TabIndex = 5;
			this._lbLibary.Text = "Libary";
			// 
			// _btnExport
			// 
			this._btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnExport.Location = new System.Drawing.Point(1, 320);
			this._btnExport.Name = "_btnExport";
			this._btnExport.Size = new System.Drawing.Size(107, 27);
			this._btnExport.TabIndex = 2;
			this._btnExport.Text = "Save in Library...";
			this._btnExport.UseVisualStyleBackColor = true;
			this._btnExport.Click += new System.EventHandler(this._btnExport_Click);
			// 
			// UCEditItemContainer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._btnExport);
			this.Controls.Add(this._btnAdvanced);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Name = "UCEditItemContainer";
			this.Size = new System.Drawing.Size(316, 350);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
