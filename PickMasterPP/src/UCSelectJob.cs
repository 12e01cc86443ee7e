/*
 * Lists the project's jobs so one can be picked, in FrmBase. UpdateDataToControls fills the list
 * and selects the first job; FrmBase accepts OK only with a job selected, and a double-click on a
 * job is the same as OK. SelectedJob is the picked job.
 */
using System;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class UCSelectJob : UCBase
    {
        /// <summary>
        /// Null when no job is selected.
        /// </summary>
        public LgJob SelectedJob
        {
            get { return _lbJobs.SelectedItem as LgJob; }
        }

        public UCSelectJob()
        {
            InitializeComponent();
            _lbJob.Text = Resources.SelectJob_Job;
        }

        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();
            _lbJobs.Items.Clear();
            foreach (LgJob job in PPProject.Project.Jobs)
            {
                _lbJobs.Items.Add(job);
            }
            if (_lbJobs.Items.Count > 0)
            {
                _lbJobs.SelectedIndex = 0;
            }
        }

        public override bool ValidateCurrentUC(out string errorInfo)
        {
            errorInfo = string.Empty;
            if (SelectedJob == null)
            {
                errorInfo = Resources.Job_SelectJob;
                return false;
            }
            return true;
        }

        private void _lbJobs_DoubleClick(object sender, EventArgs e)
        {
            if (SelectedJob != null)
            {
                SendOKPressed();
            }
        }
    }
}
