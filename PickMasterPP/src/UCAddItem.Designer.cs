using System.Windows.Forms;

namespace PickMasterPP.UI
{
    partial class UCAddItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._lsvItems = new PickMasterPP.Common.ListViewEx();
            this._colItem = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // _lsvItems
            // 
            this._lsvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._colItem});
            this._lsvItems.EditComboBoxStyle = ComboBoxStyle.DropDownList;
            this._lsvItems.EnableSort = true;
            this._lsvItems.FullRowSelect = true;
            this._lsvItems.Location = new System.Drawing.Point(3, 3);
            this._lsvItems.Name = "_lsvItems";
            this._lsvItems.SelectedItem = null;
            this._lsvItems.SelectedSubItemIndex = 0;
            this._lsvItems.Size = new System.Drawing.Size(208, 188);
            this._lsvItems.SmallImageList = this.imageList1;
            this._lsvItems.TabIndex = 0;
            this._lsvItems.UseCompatibleStateImageBehavior = false;
            this._lsvItems.View = System.Windows.Forms.View.Details;
            this._lsvItems.SelectedIndexChanged += new System.EventHandler(this._lsvItems_SelectedIndexChanged);
            // 
            // _colItem
            // 
            this._colItem.Text = "Item";
            this._colItem.Width = 201;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // UCAddItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lsvItems);
            this.Name = "UCAddItem";
            this.Size = new System.Drawing.Size(214, 197);
            this.ResumeLayout(false);

        }

        #endregion

        private PickMasterPP.Common.ListViewEx _lsvItems;
        private System.Windows.Forms.ColumnHeader _colItem;
        private System.Windows.Forms.ImageList imageList1;
    }
}
