/*
 * Edits one conveyor's I/O mapping: each list row pairs a conveyor function (a PPPIOSignal) with
 * the name of a signal on the chosen controller. UpdateDataToControls fills the controller combo,
 * selects the conveyor's saved controller or the first one, starts loading that controller's
 * signals, and copies IoMap into the working dictionary _ioMapCopy and into the rows. Typing in a
 * row's combo writes into _ioMapCopy and the cell, while the default checkbox replaces the working
 * copy with DefaultIoMap. UpdateDataFromControls writes the working copy back into IoMap and
 * stores the controller name on the conveyor, so Conveyor, IoMap and DefaultIoMap must be set
 * before UpdateDataToControls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

// ReSharper disable once CheckNamespace
namespace PickMasterPP.UI
{
	/// <summary>
	/// UCConveyorSignalConnections
	/// </summary>
	public class UCConveyorSignalConnections:UCBase
	{
		/// <summary>
		/// Used both as column indexes and as SubItems indexes, so they must match the column order
		/// added in InitializeComponent: function name in column 0, controller signal name in
		/// column 1.
		/// </summary>
		private const int ColumnIndexScSig = 0;
		private const int ColumnIndexVcSig = 1;

		/// <summary>
		/// Reference task equal to main task of the pickmaster application
		/// </summary>
		private LgTask _refTask;

		/// <summary>
		/// Reference to the conveyor that is to be editing
		/// </summary>
		private LgConveyor _conveyor;

		/// <summary>
		/// Holder of all io mapping between the sc signals and vc signals
		/// </summary>
		private Dictionary<PPPIOSignal, string> _ioMap = new Dictionary<PPPIOSignal, string>();

		/// <summary>
		/// Holder of all default io mapping between the sc signals and vc signals
		/// </summary>
		private Dictionary<PPPIOSignal, string> _defaultIoMap = new Dictionary<PPPIOSignal, string>();

		/// <summary>
		/// The snapshot of _ioMap when auxilary stuffs have been set-up
		/// </summary>
		private readonly Dictionary<PPPIOSignal, string> _ioMapCopy = new Dictionary<PPPIOSignal, string>();

		/// <summary>
		/// Holder of all vc signals of analog output type as retrieved by the control system
		/// </summary>
		private SignalCollection _aoVcSignals = new SignalCollection();

		/// <summary>
		/// All vc signal names, list of every vc signals as given by control system
		/// </summary>
		private readonly List<string> _allVcSignalNames = new List<string>();

		/// <summary>
		/// Groupbox title
		/// </summary>
		private string _groupBoxTitle;

		/// <summary>
		/// Reference task equal to main task of the pickmaster application
		/// </summary>
		public LgTask RefTask
		{
			get { return _refTask; }
			set { _refTask = value; }
		}

		/// <summary>
		/// Controller that owns the reference task
		/// </summary>
		public LgController RefController
		{
			// Reads through the reference task, so RefTask must be set before this is read.
			get { return _refTask.ParentCtrl; }
		}

		
		/// <summary>
		/// Reference to the conveyor that is to be editing
		/// </summary>
		public LgConveyor Conveyor
		{
			get { return _conveyor; }
			set { _conveyor = value; }
		}

		/// <summary>
		/// Holder of all io mapping between the sc signals and vc signals
		/// </summary>
		public Dictionary<PPPIOSignal, string> IoMap
		{
			// The setter swaps the dictionary reference, and UpdateDataFromControls clears and
			// refills whatever dictionary is held, so a dictionary passed in by a caller is
			// changed in place.
			get { return _ioMap; }
			set { _ioMap = value; }
		}

		/// <summary>
		/// Holder of all default io mapping between the sc signals and vc signals
		/// </summary>
		public Dictionary<PPPIOSignal, string> DefaultIoMap
		{
			get { return _defaultIoMap; }
			set { _defaultIoMap = value; }
		}

		/// <summary>
		/// Gets the Listview item that has been selected by <see cref="_lsvWASignals"/>.
		/// 
		/// if there are more than one item selected in the listbox , selected item will be the first one
		///</summary>
		/// <value>Selected item.</value>
		/// <returns>Selected <see cref="System.Windows.Forms.ListViewItem"/></returns>
		private ListViewItem SelectedItem
		{
			get
			{
				// With several rows selected only the first is used; null when nothing is
				// selected.
				return _lsvWASignals.SelectedItems.Count > 0 ? _lsvWASignals.SelectedItems[0] : null;
			}
		}

		/// <summary>
		/// Gets the Selected signal name.
		/// </summary>
		/// <value>The name of the selected signal.</value>
		/// <returns>The name of the selected signal.</returns>
		private PPPIOSignal SelectedSignal
		{
			get
			{
				if(SelectedItem!=null)
				{
					// The Tag is set in AddIOConnectionIntoList; the as-cast gives null if a row's
					// Tag is not a PPPIOSignal.
					return (SelectedItem.Tag as PPPIOSignal);
				}
				return null;
			}
		}

		/// <summary>
		/// UseDefaultSignals for check box between sc signal and vc signal checked
		/// </summary>
		public bool UseDefaultSignals
		{
			// Written only by the checkbox handler.
			get { return _bUseDefaultSignals; }
			set { _bUseDefaultSignals = value; }
		}

		bool _bUseDefaultSignals;

		private System.ComponentModel.IContainer components;
		private GroupBox _grIOConnections;
		private Panel _pnErrorIcon;
		private ImageList _imageList;
		private ErrorProvider _errorProvider;
		private CheckBox _ckbDefaultSig;
		private Label _lblControllers;
		private ComboBox _cbxControllers;
		private Common.ListViewEx _lsvWASignals;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="groupBoxTitle">Title of group box</param>
		/// <param name="columnTitle">Title of the first column</param>
		public UCConveyorSignalConnections(string groupBoxTitle, string columnTitle)
		{
			InitializeComponent();
			BuildControl(groupBoxTitle, columnTitle);
		}

		#region Initialization

		/// <summary>
		/// Initializes the control.
		/// </summary>
		/// <param name="groupBoxTitle">The group box title.</param>
		/// <param name="columnTitle">The column title.</param>
		private void BuildControl(string groupBoxTitle, string columnTitle)
		{
			// Overrides the designer's DropDownList so a signal name can be typed, and that typed
			// text is stored as it stands by the text-changed handler; column 1 is the signal
			// column.
			_lsvWASignals.EditComboBoxStyle = ComboBoxStyle.DropDown;
			_lsvWASignals.SetColumnMode(1, Common.ListViewEx.ColumnMode.ComboBox);
			
			_groupBoxTitle = groupBoxTitle;
			_grIOConnections.Text = _groupBoxTitle;
			_lsvWASignals.Columns[ColumnIndexScSig].Text = columnTitle;
			_lsvWASignals.Columns[ColumnIndexVcSig].Text = Resources.IoControl_Signal;

			_ckbDefaultSig.Text = Resources.IoControl_UseDefaultSig;

			// The combo holds LgController objects and shows their Name.
			_cbxControllers.DisplayMember = "Name";
		}

		/// <summary>
		/// updats the data to the controls.
		/// </summary>
		public override void UpdateDataToControls()
		{
			base.UpdateDataToControls();

			foreach (LgController ctrl in PPProject.Project.Controllers)
			{
				_cbxControllers.Items.Add(ctrl);
			}

			// Setting SelectedItem raises SelectedIndexChanged, which also starts
			// SetAvailableSignals. A conveyor with an empty IOMapControllerName gets the project's
			// first controller.
			if (_cbxControllers.Items.Count > 0)
			{
				//before conveyor is assigned to any controller explicitly IOMapControllerName will be string.empty so if
				//we try to use it will raise exception where as after conveyor is assigned to any controller
				//IOMapControllerName will not be string.empty so that compile doesn't break.

				_cbxControllers.SelectedItem = !string.IsNullOrEmpty(Conveyor.IOMapControllerName) ?
					PPProject.Project.Controllers.GetBaseObjectByName(Conveyor.IOMapControllerName) :
					PPProject.Project.Controllers[0];
			}

			try
			{
				// Returns to this method at its first await, so the rows below are built before
				// the controller's signals arrive; the rows depend only on _ioMap.
				SetAvailableSignals();

				_lsvWASignals.Items.Clear();
				// Edits go into this copy, so _ioMap stays as it was until UpdateDataFromControls
				// runs.
				_ioMapCopy.Clear();
				foreach (PPPIOSignal sig in _ioMap.Keys)
				{
					_ioMapCopy.Add(sig, _ioMap[sig]);
					AddIOConnectionIntoList(sig, _ioMap[sig]);
				}
			}
			catch (Exception ex)
			{
				Helper.OutputLog(ex);
			}
		}

		/// <summary>
		/// Sets the available signals.
		/// </summary>
		private async void SetAvailableSignals()
		{
			// Null when the combo has no selection, for example when the project has no
			// controllers.
			LgController ctrl = (LgController)_cbxControllers.SelectedItem;
			if (ctrl == null) return;
			// Control returns to the caller here; the lines below run once the controller's signal
			// collection is available.
			SignalCollection all = await ctrl.GetAllVcSignals();

			//all vc signal names
			_allVcSignalNames.Clear();
			foreach (Signal item in all)
			{
				_allVcSignalNames.Add(item.Name);
			}

			// Keeps only signals matching both the Analog and Output filter flags; this collection
			// feeds the edit combo for analog output functions.
			_aoVcSignals = ControllerOperation.GetSignals(all, IOFilterTypes.Analog | IOFilterTypes.Output);
		}

		/// <summary>
		/// Updates a UI data to data
		/// </summary>
		public override void UpdateDataFromControls()
		{
			base.UpdateDataFromControls();

			// Rebuilt from the working copy so the result holds exactly the rows shown, with null
			// keys skipped.
			_ioMap.Clear();
			foreach (PPPIOSignal sig in _ioMapCopy.Keys)
			{
				if (sig != null)
				{
					_ioMap.Add(sig, _ioMapCopy[sig]);
				}
			}

			//set controller for mapping
			Conveyor.IOMapControllerName = _cbxControllers.SelectedItem.ToString();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Addes an item to list view.
		/// </summary>
		/// <param name="sig">The signal.</param>
		/// <param name="vcSig">The signal name.</param>
		/// <returns>The created list view.</returns>
		private ListViewItem AddIOConnectionIntoList(PPPIOSignal sig, string vcSig)
		{
			// The Tag keeps the signal object so SelectedSignal can recover it from the selected
			// row.
			ListViewItem lvItem = new ListViewItem(sig.Name) { Tag = sig };
			lvItem.SubItems.Add(vcSig);
			_lsvWASignals.Items.Add(lvItem);
			return lvItem;
		}

		/// <summary>
		/// Gets the sc signal name from a list view item.
		/// </summary>
		/// <param name="lvItem">A list view.</param>
		/// <returns>The sc signal name.</returns>
		private string GetScSignalName(ListViewItem lvItem)
		{
			// Returns null for a null row, otherwise the text of the given column.
			return lvItem == null ? null : lvItem.SubItems[ColumnIndexScSig].Text;
		}

		/// <summary>
		/// Gets the vc signal name from a list view item.
		/// </summary>
		/// <param name="lvItem">The list view.</param>
		/// <returns>The vc signal name.</returns>
		private string GetVcSignalName(ListViewItem lvItem)
		{
			return lvItem == null ? null : lvItem.SubItems[ColumnIndexVcSig].Text;
		}

		/// <summary>
		/// Sets a vc signal for an sc signal in a dictionary.
		/// </summary>
		/// <param name="dic">The dictioinary.</param>
		/// <param name="scSig">The sc signal.</param>
		/// <param name="vcSig">The vc signal.</param>
		private void SetDicItem(Dictionary<PPPIOSignal, string> dic, PPPIOSignal scSig, string vcSig)
		{
			// Inserts or overwrites: setting "x" for a signal already mapped to "y" leaves one
			// entry with "x".
			if (dic.ContainsKey(scSig))
			{
				dic[scSig] = vcSig;
			}
			else
			{
				dic.Add(scSig, vcSig);
			}
		}

		#endregion
		#region Event Handlers
		
		#region Mapping

		/// <summary>
		/// Handles the EditControlShowing event of the _lsvWASignals control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void _lsvConvWASignals_EditControlShowing(object sender, EventArgs e)
		{
			//show cb of vc signal

			if (_lsvWASignals.SelectedSubItemIndex == ColumnIndexVcSig && SelectedSignal != null)
			{
				// Only analog output functions get the controller's analog output list; for other
				// signal types no values are set here.
				if (SelectedSignal.SignalType == IOSignalType.AnalogOutput)
					_lsvWASignals.SetColumnComboBoxValues(ColumnIndexVcSig, _aoVcSignals);
				
				// Sorting applies to whatever values the edit combo currently shows.
				_lsvWASignals.CbEdit.Sorted = true;
			}
		}

		/// <summary>
		/// Handles the EditComboBoxTextChanged event of the _lsvWASignals control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void _lsvConvWASignals_EditComboBoxTextChanged(object sender, EventArgs e)
		{
			// Runs on every text change, so typing a three-letter name writes the working copy and
			// the cell three times and the last text stays.
			if (SelectedSignal == null) return;

			SetDicItem(_ioMapCopy, SelectedSignal, _lsvWASignals.CbEdit.Text);
			SelectedItem.SubItems[ColumnIndexVcSig].Text = _lsvWASignals.CbEdit.Text;
		}
	
		#endregion

		#region Misc

		/// <summary>
		/// Handles the CheckedChanged event of the _ckbDefaultSig control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void _ckbDefaultSig_CheckedChanged(object sender, EventArgs e)
		{
			// Checking replaces the working copy and rows with the defaults and disables the list
			// so they can't be edited; unchecking only re-enables the list and keeps the default
			// rows and mapping.
			if (_ckbDefaultSig.Checked)
			{
				_lsvWASignals.Enabled = false;

				UseDefaultSignals = true;
				
				_lsvWASignals.Items.Clear();

				_ioMapCopy.Clear();
				foreach (PPPIOSignal sig in _defaultIoMap.Keys)
				{
					_ioMapCopy.Add(sig, _defaultIoMap[sig]);
					AddIOConnectionIntoList(sig, _defaultIoMap[sig]);
				}
			}
			else
			{
				_lsvWASignals.Enabled = true;
				UseDefaultSignals = false;
			}
		}

		/// <summary>
		/// Re-reads the signals of the newly chosen controller; the names already assigned in the
		/// rows are left as they are.
		/// </summary>
		private void _cbxControllers_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetAvailableSignals();
		}

		#endregion
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container, which owns the image list and error
			// provider.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCConveyorSignalConnections));
			this._imageList = new System.Windows.Forms.ImageList(this.components);
			this._ckbDefaultSig = new System.Windows.Forms.CheckBox();
			this._grIOConnections = new System.Windows.Forms.GroupBox();
			this._lsvWASignals = new PickMasterPP.Common.ListViewEx();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this._lblControllers = new System.Windows.Forms.Label();
			this._cbxControllers = new System.Windows.Forms.ComboBox();
			this._pnErrorIcon = new System.Windows.Forms.Panel();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this._grIOConnections.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// _imageList
			// 
			this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
			this._imageList.TransparentColor = System.Drawing.Color.Transparent;
			this._imageList.Images.SetKeyName(0, "");
			this._imageList.Images.SetKeyName(1, "");
			this._imageList.Images.SetKeyName(2, "");
			this._imageList.Images.SetKeyName(3, "");
			// 
			// _ckbDefaultSig
			// 
			this._ckbDefaultSig.AutoSize = true;
			this._ckbDefaultSig.Location = new System.Drawing.Point(6, 260);
			this._ckbDefaultSig.Name = "_ckbDefaultSig";
			this._ckbDefaultSig.Size = new System.Drawing.Size(80, 17);
			this._ckbDefaultSig.TabIndex = 8;
			this._ckbDefaultSig.Text = "Use default";
			this._ckbDefaultSig.UseVisualStyleBackColor = true;
			this._ckbDefaultSig.Visible = false;
			this._ckbDefaultSig.CheckedChanged += new System.EventHandler(this._ckbDefaultSig_CheckedChanged);
			// 
			// _grIOConnections
			// 
			this._grIOConnections.Controls.Add(this._lsvWASignals);
			this._grIOConnections.Controls.Add(this._lblControllers);
			this._grIOConnections.Controls.Add(this._cbxControllers);
			this._grIOConnections.Controls.Add(this._pnErrorIcon);
			this._grIOConnections.Location = new System.Drawing.Point(0, 0);
			this._grIOConnections.Name = "_grIOConnections";
			this._grIOConnections.Size = new System.Drawing.Size(335, 254);
			this._grIOConnections.TabIndex = 0;
			this._grIOConnections.TabStop = false;
			this._grIOConnections.Text = "Conveyor I/O signals";
			// 
			// _lsvWASignals
			// 
			this._lsvWASignals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
			this._lsvWASignals.EditComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._lsvWASignals.EnableSort = true;
			this._lsvWASignals.FullRowSelect = true;
			this._lsvWASignals.Location = new System.Drawing.Point(9, 99);
			this._lsvWASignals.Name = "_lsvWASignals";
			this._lsvWASignals.SelectedItem = null;
			this._lsvWASignals.SelectedSubItemIndex = 0;
			this._lsvWASignals.Size = new System.Drawing.Size(316, 149);
			this._lsvWASignals.TabIndex = 9;
			this._lsvWASignals.UseCompatibleStateImageBehavior = false;
			this._lsvWASignals.View = System.Windows.Forms.View.Details;
			this._lsvWASignals.EditControlShowing += new System.EventHandler(this._lsvConvWASignals_EditControlShowing);
			this._lsvWASignals.EditComboBoxTextChanged += new System.EventHandler(this._lsvConvWASignals_EditComboBoxTextChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Function";
			this.columnHeader1.Width = 150;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "I/O Signal";
			this.columnHeader2.Width = 150;
			// 
			// _lblControllers
			// 
			this._lblControllers.AutoSize = true;
			this._lblControllers.Location = new System.Drawing.Point(6, 63);
			this._lblControllers.Name = "_lblControllers";
			this._lblControllers.Size = new System.Drawing.Size(51, 13);
			this._lblControllers.TabIndex = 8;
			this._lblControllers.Text = "Controller";
			// 
			// _cbxControllers
			// 
			this._cbxControllers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbxControllers.FormattingEnabled = true;
			this._cbxControllers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._cbxControllers.Location = new System.Drawing.Point(83, 60);
			this._cbxControllers.Name = "_cbxControllers";
			this._cbxControllers.Size = new System.Drawing.Size(197, 21);
			this._cbxControllers.TabIndex = 7;
			this._cbxControllers.SelectedIndexChanged += new System.EventHandler(this._cbxControllers_SelectedIndexChanged);
			// 
			// _pnErrorIcon
			// 
			this._pnErrorIcon.Location = new System.Drawing.Point(297, 19);
			this._pnErrorIcon.Name = "_pnErrorIcon";
			this._pnErrorIcon.Size = new System.Drawing.Size(28, 10);
			this._pnErrorIcon.TabIndex = 6;
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			// 
			// UCConveyorSignalConnections
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._ckbDefaultSig);
			this.Controls.Add(this._grIOConnections);
			this.Name = "UCConveyorSignalConnections";
			this.Size = new System.Drawing.Size(335, 294);
			this._grIOConnections.ResumeLayout(false);
			this._grIOConnections.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Component Designer generated code
	}
}
