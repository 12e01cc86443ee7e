/*
 * Shared base for the nodes that sit in work area lists, with an id, a name, an icon path and an
 * ObjectRemoved event that containing lists subscribe to. When the event fires, a list that
 * subscribed removes the work area carried in FireEventArgs.
 */
using System.ComponentModel;
using System;

namespace PickMasterPP.WPFControls
{
    public class FireEventArgs : EventArgs
    {
        public WorkAreaViewModelBase wa;

        public FireEventArgs(WorkAreaViewModelBase wa)
        {
            this.wa = wa;
        }
    }

    public class WorkAreaViewModelBase : INotifyPropertyChanged
    {
        protected string _id;
        protected string _name;
        protected string _imageSource;

        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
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

        
        public virtual void GenerateID()
        {
            // Replaces the id with a new GUID string in its default 36-character form.
            Guid myUUID = Guid.NewGuid();
            _id = myUUID.ToString();
        }



        /// <summary>
        /// Copies the id, name and image into the target through its setters, so the target raises
        /// PropertyChanged for Name.
        /// </summary>
        public void CopyBase(WorkAreaViewModelBase copy)
        {
            copy.Id = Id;
            copy.Name = Name;
            copy.ImageSource = ImageSource;
        }

        public delegate void FireEventHandler(object sender, FireEventArgs fe);
        public event FireEventHandler ObjectRemoved;

        /// <summary>
        /// The argument, not this object, goes into the event data, and subscribers remove that
        /// argument. With no subscribers nothing happens.
        /// </summary>
        public void FireObjectRemoved(WorkAreaViewModelBase wa)
        {
            if (ObjectRemoved != null)
            {
                FireEventArgs fe = new FireEventArgs(wa);
                ObjectRemoved(this, fe);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

    }
}
