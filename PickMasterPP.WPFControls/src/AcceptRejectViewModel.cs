/*
 * Holds the work areas an item is sent to on one outcome, and Type tells whether this list is the
 * accept side or the reject side. An entry added through the add method subscribes this list to
 * its ObjectRemoved event. A work area that fires that event with itself as the argument then
 * drops out of the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PickMasterPP.DataLayer;

namespace PickMasterPP.WPFControls
{
    public class AcceptRejectViewModel
    {
        private ObservableCollection<WorkAreaViewModelBase> _workAreas = new ObservableCollection<WorkAreaViewModelBase>();
        private string _imageSource;
        private AcceptRejectType _type;

        public ObservableCollection<WorkAreaViewModelBase> WorkAreas
        {
            get
            {
                return _workAreas;
            }
            set
            {
                _workAreas = value;
            }
        }

        public string ImageSource
        {
            get
            {
                return _imageSource;
            }
            set
            {
                _imageSource = value;
            }
        }

        public AcceptRejectType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// A null argument is ignored, so a lookup that found nothing can be passed straight in.
        /// Adding the same area twice lists it twice and subscribes the handler twice.
        /// </summary>
        public void AddWorkAreaWithEventHandler(WorkAreaViewModelBase wa)
        {
            if (wa != null)
            {
                wa.ObjectRemoved += new WorkAreaViewModelBase.FireEventHandler(wa_ObjectRemoved);
                _workAreas.Add(wa);
            }
        }

        /// <summary>
        /// wa must not be null, because the event access would throw. The new delegate detaches the
        /// earlier one because delegates compare equal by target and method.
        /// </summary>
        public void RemoveWorkAreaWithEventHandler(WorkAreaViewModelBase wa)
        {
            wa.ObjectRemoved -= new WorkAreaViewModelBase.FireEventHandler(wa_ObjectRemoved);
            _workAreas.Remove(wa);
        }

        /// <summary>
        /// This method is used to remove WorkAreaViewModles and it's event handlers.
        /// A new function must be created if we want to be able to remove combo items by value and not indexes (in AcceptReject GUI element)
        /// </summary>
        /// <param name="id"></param>
        public void RemoveWorkAreaWithEventHandler(string id)
        {
            foreach (WorkAreaViewModelBase wa in _workAreas)
            {
                if (wa.Id == id)
                {
                    wa.ObjectRemoved -= new WorkAreaViewModelBase.FireEventHandler(wa_ObjectRemoved);
                    _workAreas.Remove(wa);
                    // Stopping here is required, because continuing the foreach after the
                    // collection changed would throw. Only the first entry with the id is removed.
                    break;
                }
            }
        }

        /// <summary>
        /// Removes the area carried in the event arguments, which FireObjectRemoved sets and which
        /// may differ from the sender. The handler is not detached.
        /// </summary>
        private void wa_ObjectRemoved(object sender, FireEventArgs e)
        {
            _workAreas.Remove(e.wa);
        }       
    }
}
