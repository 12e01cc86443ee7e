/*
 * Binds a browser tree node to a BaseObject so that the node's text, icon and context menu follow
 * that object. Setting RefBaseObject unhooks the handlers from the old object and stores the new
 * one in the shared _refObject field. It then refreshes the node and subscribes to NameChanged and
 * ObjectStatusChanged, so later renames and status changes repaint the text and icon. An Error
 * status shows an icon whose key is the node's base image key with "_Error" inserted before the
 * extension. A label edit that passes the base check is written back as the object's Name.
 */
using System;

using System.Windows.Forms;

using PickMasterPP.DataLayer;
using PickMasterPP.Common;

namespace PickMasterPP.UI
{
    /// <summary>
    /// Tree Node which supports BaseObject
    /// </summary>
    public class TreeNodeBaseObject : TreeNodeBase
    {
        /// <summary>
        /// The getter casts the shared _refObject, so it returns null when nothing is set or when
        /// the stored object is not a BaseObject.
        /// </summary>
        public virtual BaseObject RefBaseObject
        {
            get { return _refObject as BaseObject; }
            set
            {
                // Unsubscribing from the old object first stops a reused node from reacting to an
                // object it no longer shows. It also avoids a double subscription when the same
                // object is assigned again.
                if (RefBaseObject != null)
                {
                    this.RefBaseObject.NameChanged -= new EventHandler(BaseObject_NameChanged);
                    this.RefBaseObject.ObjectStatusChanged -= new EventHandler(RefBaseObject_ObjectStatusChanged);
                }

                _refObject = value;

                UpdateTreeNode();

                if (RefBaseObject != null)
                {
                    // Add BaseObject's event handler after updating to UI to avoid some event fired when initialization.
                    this.RefBaseObject.NameChanged += new EventHandler(BaseObject_NameChanged);
                    this.RefBaseObject.ObjectStatusChanged += new EventHandler(RefBaseObject_ObjectStatusChanged);
                }
            }
        }

        public TreeNodeBaseObject()
        {

        }

        protected override void Init()
        {
            base.Init();
        }

        /// <summary>
        /// Refresh errors are logged and swallowed here, so a failing UI update never propagates
        /// back into the object that raised the event.
        /// </summary>
        private void BaseObject_NameChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateTreeNodeText();
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        private void RefBaseObject_ObjectStatusChanged(object sender, EventArgs e)
        {
            try
            {
                Helper.OutputLogDebug("Treenode: " + this.Text + " updated on status " + this.RefBaseObject.ObjectStatus);

                UpdateTreeNodeImage();
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();
        }

        public override void UpdateTreeNodeText()
        {
            if (RefBaseObject == null)
            {
                return;
            }

            // Use ToString() in BaseObject to get a name with custom display.
            Text = RefBaseObject.ToString();
        }

        /// <summary>
        /// The base image is applied first; the status overlay below only runs when there is an
        /// object, a base key and a tree view with an image list to look keys up in.
        /// </summary>
        public override void UpdateTreeNodeImage()
        {
            try
            {
                base.UpdateTreeNodeImage();

                if (RefBaseObject == null
                    || string.IsNullOrEmpty(this.TreeNodeImageKey)
                    || this.TreeView == null 
                    || this.TreeView.ImageList == null)
                {
                    return;
                }

                // Get Insert position 
                int iPointPos = this.TreeNodeImageKey.Length;
                // Worked example: key "TN_ImageKey_Job" has no extension, so iPointPos stays at
                // its length and the error key becomes "TN_ImageKey_Job_Error". For "Icon.png" the
                // extension ".png" is found at index 4, giving "Icon_Error.png".
                string imageExt = System.IO.Path.GetExtension(this.TreeNodeImageKey);
                if (!string.IsNullOrEmpty(imageExt))
                {
                    iPointPos = this.TreeNodeImageKey.IndexOf(imageExt);
                }

                switch (this.RefBaseObject.ObjectStatus)
                {
                    case eObjectStatus.Error:
                        string errorImgKey = this.TreeNodeImageKey.Insert(iPointPos, "_Error");
                        // When no "_Error" variant exists in the image list, ImageKey and
                        // SelectedImageKey keep whatever value they already had.
                        if (TreeView.ImageList.Images.ContainsKey(errorImgKey))
                        {
                            this.ImageKey = errorImgKey;
                            this.SelectedImageKey = errorImgKey;
                        }
                        break;
                    // Every status other than Error, including non-Normal ones, shows the plain
                    // icon.
                    default:
                        this.ImageKey = this.TreeNodeImageKey;
                        this.SelectedImageKey = this.TreeNodeImageKey;
                        break;
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLogDebug(ex);
            }
        }

        /// <summary>
        /// The error entry goes after the base menu items, and only when menu commands are enabled.
        /// </summary>
        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();
            if (!MenuCommandEnabled)
            {
                return;
            }

            AddErrorMsgMenu();
        }

        /// <summary>
        /// If baseobject is not normal, add one menu to display the error message about the error object.
        /// </summary>
        protected ToolStripMenuItem AddErrorMsgMenu()
        {
            // Returns null when there is nothing to report, so callers must check for null. Any
            // status other than Normal, not only Error, produces the menu.
            if (RefBaseObject == null || RefBaseObject.ObjectStatus == eObjectStatus.Correct)
            {
                return null;
            }

            // Show normal error message
            string text = Properties.Resources.TreeNode_ShowWarningReason;
            ToolStripMenuItem mnuHelp = AddMenu(Properties.Resources.Ctrl_Warning_16
                                                , text
                                                , new EventHandler(MenuShowErrorReason_Click) );

            // The reason is copied to both the node's tooltip and the menu item's tooltip as a
            // side effect of building the menu.
            if (!string.IsNullOrEmpty(RefBaseObject.StatusErrorReason))
            {
                this.ToolTipText = this.RefBaseObject.StatusErrorReason;
                mnuHelp.ToolTipText = this.RefBaseObject.StatusErrorReason;
            }

            return mnuHelp;
        }

        /// <summary>
        /// User menu click to display the error message.
        /// </summary>
        public virtual void MenuShowErrorReason_Click(object sender, EventArgs e)
        {
            // With an empty reason the click does nothing.
            if (RefBaseObject != null && !string.IsNullOrEmpty(RefBaseObject.StatusErrorReason))
            {
                Helper.ShowPPPMessageBox(RefBaseObject.StatusErrorReason, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Treenode can be modified to decide whether the new text can be applied.
        /// This is checked after editlabel end event.
        /// </summary>
        /// <param name="errorMsg">If old node is cancel, this is empty</param>
        public override bool CheckAfterLabelEdit(string newLabel, out string errorMsg)
        {
            // check basic format
            if (base.CheckAfterLabelEdit(newLabel, out errorMsg))
            {
                // Specifically for this base class is updated to baseobject name. 
                // Because BaseObject is host, and treenode is only expression 
                if (RefBaseObject != null && newLabel != null)
                {
                    // A null label skips the rename but still reports success, so the edit is
                    // accepted without changing the object.
                    RefBaseObject.Name = newLabel;
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The finalizer runs Dispose(false) when the node is collected without having been
        /// disposed explicitly.
        /// </summary>
        ~TreeNodeBaseObject()
        {
            Dispose(false);
        }

    }
}
