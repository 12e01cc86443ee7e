/*
 * Binds one Item to a properties editor, an optional advanced editor and a 3D preview.
 * UpdateDataToControls pushes the item into the visible editors and redraws. Any DataChanged from
 * a child editor pulls the values back into the item, redraws, and passes the flag on. Set RefItem
 * before calling UpdateDataToControls.
 */
using System;
using System.Windows.Forms;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
	public partial class UCEditLibraryItem : UCBase
	{
		/// <summary>
		/// May be null, in which case Update3DView leaves the preview untouched.
		/// </summary>
		private Item m_refItem;

		public Item RefItem
		{
			set
			{
				m_refItem = value;
			}
			get
			{
				return m_refItem;
			}
		}

		public UCEditLibraryItem()
		{
			InitializeComponent();
			BuildControl();
		}

		private void BuildControl()
		{
			_grAdvanced.Text = Resources.EditItemManager_Advanced;
			_grEdit.Text = Resources.EditItemManager_EditProperties;
			_grPicture.Text = Resources.EditItemManager_3DView;
		}

		public override void UpdateDataToControls()
		{
			base.UpdateDataToControls();

			_uc3DView.ActivateControl();

			_ucEditLibraryItemContainer.ItemData = m_refItem;

			_ucEditLibraryItemContainer.UpdateDataToControls();

			// Control.Visible reads false while its _grAdvanced group is hidden, so the advanced
			// editor is loaded only when shown.
			if (_ucEditItemAdvanced.Visible)
			{
				_ucEditItemAdvanced.RefItem = m_refItem;
				_ucEditItemAdvanced.UpdateDataToControls();
			}
			
			Update3DView();
		}

		private void UcEditCommon_GraphicModelUpdated(object sender, EventArgs e)
		{
			Update3DView();
		}

		private void UcEditCommon_SwitchAdvancedSettings(object sender, EventArgs e)
		{
			_grAdvanced.Visible = !_grAdvanced.Visible;
			if (_grAdvanced.Visible)
			{
				_ucEditItemAdvanced.RefItem = m_refItem;
				_ucEditItemAdvanced.UpdateDataToControls();
			}
			else
			{
				_ucEditItemAdvanced.DeactivateControl();
			}
		}

		/// <summary>
		/// Both child editors raise DataChanged here. Values are saved to the item before
		/// redrawing, so the preview reflects the edit.
		/// </summary>
		private void _editItemFt_UCDataChanged(object sender, bool e)
		{
			UpdateDataFromControls();
			Update3DView();
			SetDataChanged(e);
		}

		public override void UpdateDataFromControls()
		{
			base.UpdateDataFromControls();

			_ucEditLibraryItemContainer.UpdateDataFromControls();

			if (_ucEditItemAdvanced.Visible)
			{
				_ucEditItemAdvanced.UpdateDataFromControls();
			}
		}

		private void Update3DView()
		{
			if (m_refItem != null)
			{
				Helper.ShowInGraphicControl(_uc3DView.GraphicCtrl, m_refItem.GetVisualGc());
				// The last argument is true only for feeder items.
				Helper.ExamineObjectBySize(_uc3DView.GraphicCtrl, m_refItem.LocalCenterPoint, m_refItem.Size, m_refItem.ItemType == eItemType.Feeder);
			}
		}

		private void SetDataChanged(bool changed)
		{
			UcDataChanged = changed;
			SendDataChanged(changed);
		}
	}
}
