/*
 * Binds one Item to a two-tab editor panel and writes edits back to it. Setting RefItem chooses
 * which tabs show. UpdateDataToControls then copies the item into the controls while
 * _blockEventFlag mutes their change handlers. Appearance edits reach the item at once: each
 * handler calls SendGraphicModelUpdated, which runs UpdateGraphicDataFromUI, raises
 * GraphicModelUpdated and marks the data changed. Pick settings stay in their controls until
 * UpdateDataFromControls converts them to SI units and stores them, while the picked colour and
 * imported model wait in fields until UpdateGraphicDataFromUI copies them in.
 */
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;

namespace PickMasterPP.UI
{
    public partial class UCEditItemAdvanced : PickMasterPP.UI.UCBase
    {
        /// <summary>
        /// Assigning a non-null item rebuilds the tab set: CAD items get only the appearance page,
        /// PickPlace items only the pick page, and any other type gets both with pick first. Null
        /// is stored but leaves the current tabs in place. The setter loads no values into the
        /// controls, so UpdateDataToControls must be called after it.
        /// </summary>
        public Item RefItem
        {
            set
            {
                m_refItem = value;
                if (m_refItem != null)
                {
                    // Clearing first drops the pages of a previously bound item and makes the page
                    // order follow the Add calls below.
                    tabControl1.TabPages.Clear();
                    if (m_refItem.ItemType == eItemType.CAD)
                    {
                        tabControl1.TabPages.Add(_tpCAD);
                    }
                    else if (m_refItem.ItemType == eItemType.PickPlace)
                    {
                        tabControl1.TabPages.Add(_tpPickPlace);
                    }
                    else
                    {
                        tabControl1.TabPages.Add(_tpPickPlace);
                        tabControl1.TabPages.Add(_tpCAD);
                    }


                }
            }
            get
            {
                return m_refItem;
            }
        }
        /// <summary>
        /// Backing store for RefItem; writing it directly skips the tab rebuild done in the setter.
        /// </summary>
        public Item m_refItem = null;

        /// <summary>
        /// Colour chosen in the dialog but not yet on the item; UpdateGraphicDataFromUI copies it
        /// across only when it differs from the item's colour.
        /// </summary>
        Color m_itemColor;
        /// <summary>
        /// Imported model and its file path, held here between the browse button and
        /// UpdateGraphicDataFromUI, which hands both to the item only while the customized-model
        /// box is checked.
        /// </summary>
        private GraphicComponent m_customizedModel;
        private string m_customizedModelPath;

        #region Graphics load from GUI

        /// <summary>
        /// Raised with null sender and arguments after the item's graphic settings have already
        /// been written, so handlers can rebuild the display from the item itself.
        /// </summary>
        public event EventHandler GraphicModelUpdated;

        public UCEditItemAdvanced()
        {
            InitializeComponent();

            BuildControl();
        }

        /// <summary>
        /// Replaces the designer captions and tooltips with resource strings, so the literal texts
        /// set in InitializeComponent are overwritten at construction.
        /// </summary>
        private void BuildControl()
        {
            m_toolTip.SetToolTip(_tbLabelPicPath, Resources.EditItem_LabelPictureHelp);
            m_toolTip.SetToolTip(_cbCustomerizedModel, Resources.EditItem_CustormizedModelHelp);
            m_toolTip.SetToolTip(_cbUseTexture, Resources.EditItem_UseTextureHelp);
            m_toolTip.SetToolTip(_cbShowOrigin, Resources.EditItem_ShowOriginHelp);
            m_toolTip.SetToolTip(_cbShowOutline, Resources.EditItem_ShowOutlineHelp);

            _lbItemName.Text = Resources.EditItem_ItemName;
            _tpCAD.Text = Resources.EditItem_General;
            _tpPickPlace.Text = Resources.EditItem_PickPlace;
            _lbLabelPic.Text = Resources.EditItem_LabelPicture;
            _cbUseTexture.Text = Resources.EditItem_UseTexture;
            _cbCustomerizedModel.Text = Resources.EditItem_CustormizedModel;
            _nudModelOffset.Text = Resources.EditItem_CustormizedModel_Offset;
            _nudModelEuler.Text = Resources.EditItem_CustormizedModel_Euler;
            _cbShowOutline.Text = Resources.EditItem_ShowOutline;
            _cbShowOrigin.Text = Resources.EditItem_ShowOrigin;
            _lbColor.Text = Resources.EditItem_Color;
            _grGripLocation.Text = Resources.EditItem_GripLocation;
            _lbGripAngleX.Text = Resources.EditItem_GripLocation_AngleX;
            _lbGripAngleY.Text = Resources.EditItem_GripLocation_AngleY;
            _lbGripAngleZ.Text = Resources.EditItem_GripLocation_AngleZ;
        }

        /// <summary>
        /// Loads the bound item into every control, so RefItem must be set first because m_refItem
        /// is read without a check. _blockEventFlag stays true throughout, so each ValueChanged and
        /// CheckedChanged fired by these assignments returns early instead of writing back or
        /// marking data changed. The texture box still toggles its enable state, because that
        /// happens before the flag test.
        /// </summary>
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();

            _blockEventFlag = true;
            _tbItemName.Text = m_refItem.Name;
            // Texture counts as in use exactly when the item has a non-empty texture path.
            _cbUseTexture.Checked = !string.IsNullOrEmpty(m_refItem.ItemTextureImage);
            _tbItemTexturePath.Text = m_refItem.ItemTextureImage;
            _tbLabelPicPath.Text = m_refItem.ItemLogoImage;
            _cbShowOutline.Checked = m_refItem.ShowItemModelOutline;
            _cbShowOrigin.Checked = m_refItem.ShowItemModelOrigin;
            m_itemColor = m_refItem.ItemColor;
            _btnColor.BackColor = m_refItem.ItemColor;

            _cbCustomerizedModel.Checked = m_refItem.IsCustomerizedGc;
            m_customizedModel = m_refItem.CustomizedGc;
            m_customizedModelPath = m_refItem.CustormizedGcPath;
            _tbModelPath.Text = m_customizedModelPath;
            // Offset translation and Euler angles both come from the CustormizedGcOffset matrix
            // and are written back the same way in UpdateGraphicDataFromUI.
            Helper.SetNumericArrayLength(_nudModelOffset, m_refItem.CustormizedGcOffset.Translation, true);
            _nudModelEuler.Value = m_refItem.CustormizedGcOffset.EulerZYX;

            //Pick and place settings
            _nudGripX.Value = (decimal)Helper.ConvertLengthFromSI(m_refItem.ToolPickPlaceSettings.GripLocation.x);
            _nudGripY.Value = (decimal)Helper.ConvertLengthFromSI(m_refItem.ToolPickPlaceSettings.GripLocation.y);
            _nudGripZ.Value = (decimal)Helper.ConvertLengthFromSI(m_refItem.ToolPickPlaceSettings.GripLocation.z);
            _nudGripAngleX.Value = (decimal)Helper.ConvertAngleFromSI(m_refItem.ToolPickPlaceSettings.GripOrientation.x);
            _nudGripAngleY.Value = (decimal)Helper.ConvertAngleFromSI(m_refItem.ToolPickPlaceSettings.GripOrientation.y);
            _nudGripAngleZ.Value = (decimal)Helper.ConvertAngleFromSI(m_refItem.ToolPickPlaceSettings.GripOrientation.z);
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside the control's Minimum
            // to Maximum, so stored type codes and converted grip values must fall within the
            // ranges set in the designer.
            _nudAcceptedType.Value = (decimal)m_refItem.AcceptedType;
            _nudRejectedType.Value = (decimal)m_refItem.RejectedType;
            _cbIgnoreOrientation.Checked = m_refItem.IgnoreOrientation;
            _blockEventFlag = false;
         }

        /// <summary>
        /// Cancelling the dialog gives an empty result and changes nothing. A chosen file only goes
        /// into the text box, and SendGraphicModelUpdated then copies it to the item because Use
        /// Texture is checked whenever this button is enabled.
        /// </summary>
        private void _btnBrowseTexture_Click(object sender, EventArgs e)
        {
            string file = FileOperation.SelectFileDialog("Choose Item Picture", "Image Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF|All files (*.*)|*.*", FileOperation.FileDialogImportMode.ImportNormalFiles);
            if (!string.IsNullOrEmpty(file))
            {
                _tbItemTexturePath.Text = file;
                   
                SendGraphicModelUpdated();
            }
        }

        /// <summary>
        /// Same flow for the label picture, which has no enabling checkbox. UpdateGraphicDataFromUI
        /// ignores an empty box, so the label can be replaced here but never cleared.
        /// </summary>
        private void _btnBrowseLabel_Click(object sender, EventArgs e)
        {
            string file = FileOperation.SelectFileDialog("Choose Item Picture", "Image Files(*.BMP;*.JPG;*.GIF;*PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*", FileOperation.FileDialogImportMode.ImportNormalFiles);
            if(!string.IsNullOrEmpty(file))
            {
                _tbLabelPicPath.Text = file;

                
                SendGraphicModelUpdated();
            }

        }

        /// <summary>
        /// The enable state is synced before the flag test, so loading a textured item also enables
        /// the path box and browse button. Unchecking sends an update that clears the item's
        /// texture path.
        /// </summary>
        private void _cbTexture_CheckedChanged(object sender, EventArgs e)
        {
            if (_cbUseTexture.Checked)
            {
                _btnBrowseTexture.Enabled = true;
                _tbItemTexturePath.Enabled = true;
            }
            else
            {
                _btnBrowseTexture.Enabled = false;
                _tbItemTexturePath.Enabled = false;
            }

            if (_blockEventFlag)
                return;

            SendGraphicModelUpdated();
            SendDataChanged(true);
        }

        /// <summary>
        /// The import fills path through the ref argument, and a null component means nothing was
        /// imported, so nothing changes. The text box shows the component's name, while the file
        /// path is kept in m_customizedModelPath.
        /// </summary>
        private void _btnBrowseCadModel_Click(object sender, EventArgs e)
        {
            string path = null;
            GraphicComponent comp = FileOperation.ImportGrphicComponentModel(false, out path);
            if (comp != null)
            {
                _tbModelPath.Text = comp.Name;
                m_customizedModel = comp;
                m_customizedModelPath = path;

                SendGraphicModelUpdated();
            }
        }

        /// <summary>
        /// Unchecking greys out the group and, through the update, clears only the item's flag;
        /// model, path and offset stay on the item and return when the box is checked again.
        /// </summary>
        private void _cbCustomerizedModel_CheckedChanged(object sender, EventArgs e)
        {
            if (_cbCustomerizedModel.Checked)
            {
                _grCustormizedModel.Enabled = true;
            }
            else
            {
                _grCustormizedModel.Enabled = false;
            }

            if (_blockEventFlag)
                return;

            SendGraphicModelUpdated();
        }

        private void _nudModelOffset_ValueChanged(object sender, EventArgs e)
        {
            if(_blockEventFlag)
                return;

            SendGraphicModelUpdated();
        }

        /// <summary>
        /// Also returns when no item is bound, because SendGraphicModelUpdated writes into
        /// m_refItem.
        /// </summary>
        private void _nudModelEuler_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
                return;

            if (m_refItem == null)
                return;

            SendGraphicModelUpdated();
        }

        /// <summary>
        /// The dialog opens on the item's stored colour rather than on m_itemColor; a cancelled
        /// dialog changes nothing.
        /// </summary>
        private void _btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDlg = new ColorDialog();
            colorDlg.AllowFullOpen = true;
            colorDlg.Color = m_refItem.ItemColor;
            if (colorDlg.ShowDialog() == DialogResult.OK)
            {
                _btnColor.BackColor = colorDlg.Color;
                m_itemColor = colorDlg.Color;

                SendGraphicModelUpdated();
            }
        }

        /// <summary>
        /// Copies the appearance settings into the item and calls UpdateLinkedGC(false) once at the
        /// end if anything changed, so a batch of edits triggers a single graphic rebuild. Each
        /// setting is compared before it is written, except the customized model, which is
        /// rewritten and flagged whenever its box is checked.
        /// </summary>
        public void UpdateGraphicDataFromUI()
        {
            bool updateFlag = false;
            // When checked, an empty path leaves the old texture on the item; when unchecked, the
            // path is cleared. Example: the item holds a.jpg and the box is unchecked, so the path
            // becomes the empty string and updateFlag is set.
            if (_cbUseTexture.Checked)
            {
                if (!string.IsNullOrEmpty(_tbItemTexturePath.Text) && m_refItem.ItemTextureImage != _tbItemTexturePath.Text)
                {
                    m_refItem.ItemTextureImage = _tbItemTexturePath.Text;
                    updateFlag = true;
                }           
            }
            else
            {
                if (!string.IsNullOrEmpty(m_refItem.ItemTextureImage))
                {
                    m_refItem.ItemTextureImage = string.Empty;
                    updateFlag = true;
                }
            }

            if (!string.IsNullOrEmpty(_tbLabelPicPath.Text) && m_refItem.ItemLogoImage != _tbLabelPicPath.Text)
            {
                m_refItem.ItemLogoImage = _tbLabelPicPath.Text;
                updateFlag = true;
            }

            if (_cbCustomerizedModel.Checked)
            {
                m_refItem.IsCustomerizedGc = true;
                // The matrix is rebuilt from the translation alone, so the Euler angles must be
                // applied after it; setting them first would be lost when the matrix is replaced.
                m_refItem.CustormizedGcOffset = new Matrix4(PickMasterPP.Common.Helper.ReadNumericArrayLength(_nudModelOffset, true));
                m_refItem.CustormizedGcOffset.EulerZYX = _nudModelEuler.Value;
                m_refItem.CustomizedGc = m_customizedModel;
                m_refItem.CustormizedGcPath = m_customizedModelPath;
                updateFlag = true;
            }
            else
            {
                // Only the flag is cleared, so model, path and offset survive for later
                // re-enabling.
                if (m_refItem.IsCustomerizedGc == true)
                {
                    m_refItem.IsCustomerizedGc = false;
                    updateFlag = true;
                }
            }

            if (m_refItem.ShowItemModelOutline != _cbShowOutline.Checked)
            {
                m_refItem.ShowItemModelOutline = _cbShowOutline.Checked;
                updateFlag = true;
            }
            if (m_refItem.ShowItemModelOrigin != _cbShowOrigin.Checked)
            {
                m_refItem.ShowItemModelOrigin = _cbShowOrigin.Checked;
                updateFlag = true;
            }
            if (m_refItem.ItemColor != m_itemColor)
            {
                m_refItem.ItemColor = m_itemColor;
                updateFlag = true;
            }

            if (updateFlag)
            {
                m_refItem.UpdateLinkedGC(false);
            }
        }
        #endregion

        /// <summary>
        /// Checks only the texture file, and only while Use Texture is ticked; on success errorInfo
        /// is the empty string.
        /// </summary>
        public override bool ValidateCurrentUC(out string errorInfo)
        {
            if (_cbUseTexture.Checked)
            {
                if (Helper.FileExist(_tbItemTexturePath.Text) == false)
                {
                    errorInfo = "The file for item picture does not exist!";
                    return false;
                }
            }
            errorInfo = string.Empty;
            return true;
        }

        /// <summary>
        /// Graphic settings are written first through UpdateGraphicDataFromUI. The grip pose, type
        /// codes and orientation flag are written only here, converted from display units back to
        /// SI, because their change handlers just mark the data changed.
        /// </summary>
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();

            //Graphics data
            UpdateGraphicDataFromUI();

            //Pick and place settings
            m_refItem.ToolPickPlaceSettings.GripLocation.x = Helper.ConvertLengthToSI((double)_nudGripX.Value);
            m_refItem.ToolPickPlaceSettings.GripLocation.y = Helper.ConvertLengthToSI((double)_nudGripY.Value);
            m_refItem.ToolPickPlaceSettings.GripLocation.z = Helper.ConvertLengthToSI((double)_nudGripZ.Value );
            m_refItem.ToolPickPlaceSettings.GripOrientation.x = Helper.ConvertAngleToSI((double)_nudGripAngleX.Value);
            m_refItem.ToolPickPlaceSettings.GripOrientation.y = Helper.ConvertAngleToSI((double)_nudGripAngleY.Value);
            m_refItem.ToolPickPlaceSettings.GripOrientation.z = Helper.ConvertAngleToSI((double)_nudGripAngleZ.Value);
            m_refItem.AcceptedType = (int)_nudAcceptedType.Value;
            m_refItem.RejectedType = (int)_nudRejectedType.Value;
            m_refItem.IgnoreOrientation = _cbIgnoreOrientation.Checked;
        }

        private void _cbShowOutline_CheckedChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
                return;

            SendGraphicModelUpdated();
        }

        private void _cbShowOrigin_CheckedChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
                return;

            SendGraphicModelUpdated();
        }

        /// <summary>
        /// Order matters: the item is updated before GraphicModelUpdated fires, so subscribers see
        /// the new values, and the data is marked changed last.
        /// </summary>
        private void SendGraphicModelUpdated()
        {
            UpdateGraphicDataFromUI();

            if (GraphicModelUpdated != null)
            {
                GraphicModelUpdated(null, null);
            }
            SendDataChanged(true);
        }

        /// <summary>
        /// Grip and type handlers only flag the panel as changed; their values reach the item in
        /// UpdateDataFromControls.
        /// </summary>
        private void _nudGripX_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
                return;

            SendDataChanged(true);
        }

        private void _nudGripY_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
                return;

            SendDataChanged(true);
        }

        private void _nudGripZ_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
                return;

            SendDataChanged(true);
        }

        private void _nudGripAngleX_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
                return;

            SendDataChanged(true);
        }

        private void _nudGripAngleY_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
                return;

            SendDataChanged(true);
        }

        private void _nudGripAngleZ_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
                return;

            SendDataChanged(true);
        }


        private void _nudAcceptedType_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
                return;

             SendDataChanged(true);
        }

        private void _nudRejectedType_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
                return;

            SendDataChanged(true);
        }

        /// <summary>
        /// Same pattern for the ignore-orientation flag: it is stored on the item only by
        /// UpdateDataFromControls.
        /// </summary>
        private void _cbIgnoreOrientation_CheckedChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
                return;

            SendDataChanged(true);
        }
        }
    }
