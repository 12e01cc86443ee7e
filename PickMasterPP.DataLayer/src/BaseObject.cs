/*
 * Base for named data-layer objects that carry an identity. Each instance gets a fresh GUID string
 * ID and a debug sequence number when it is constructed. It also carries a Name, a parent
 * reference, a status with an error reason, an auto-correction result and an optional station
 * graphic. The Name and ObjectStatus setters raise their events only when the value really
 * changes. Derived types extend CloneFrom, AutoCorrect, the visual-graphic methods and Dispose,
 * calling the base first, and SaveObjectHead and LoadObjectHead write and read the same XML head.
 */
using System;
using System.Xml;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.Common;

namespace PickMasterPP.DataLayer
{
    public class BaseObject : IDisposable
    {
        /// <summary>
        /// Static counter shared by all instances and bumped once per construction;
        /// objectDebugIndex keeps the value this instance saw, so the third object created gets 3.
        /// </summary>
        public static int DebugIndex = 0;
        public int objectDebugIndex;
        public virtual string ID
        {
            get { return m_ID; }
            set => m_ID = value;
        }
        public virtual string Name
        {
            get { return m_Name; }
            set
            {
                // The comparison is ordinal string equality, so renaming "A" to "a" counts as a
                // change and fires NameChanged.
                if (m_Name != value)
                {
                    m_Name = value;
                    FireNameChanged();
                }
            }
        }
        public event EventHandler NameChanged;

        protected void FireNameChanged()
        {
            NameChanged?.Invoke(this, null);
        }
        public event EventHandler ObjectRemoved;
        /// <summary>
        /// Will be triggered before an object with this interface is removed from a collection of IObjectStatus objects.
        /// </summary>
        public void FireObjectRemoved()
        {
            // Copying to a local means an unsubscribe between the null check and the call cannot
            // null the delegate being invoked.
            var handler = ObjectRemoved;
            if (handler != null)
            {
                handler(this, null);

                // The project-wide AutoCorrect runs only when at least one handler is subscribed,
                // and only after every handler has run, so it sees the state they leave behind.
                if (PPProject.Project != null)
                    PPProject.Project.AutoCorrect();
            }
        }

        protected object m_parent;
        public virtual object Parent
        {
            get { return m_parent; }
            set => m_parent = value;
        }
        public eObjectStatus ObjectStatus
        {
            get { return m_objectStatus; }
            set
            {
                // Repeated assignments of the same value are ignored, so they produce no log line
                // and no ObjectStatusChanged event.
                if (m_objectStatus != value)
                {
                    m_objectStatus = value;
                    Helper.OutputLogDebug($"Object status changed: {Name}: {ObjectStatus}");
                    FireObjectStatusChanged();
                }
            }
        }
        private eAutoCorrectResult m_autoCorrectResult;
        public eAutoCorrectResult AutoCorrectResult
        {
            get { return m_autoCorrectResult; }
            set => m_autoCorrectResult = value;
        }

        public string StatusErrorReason
        {
            get { return m_statusErrorReason; }
            set => m_statusErrorReason = value;
        }

        protected void AutoCorrectLog(string errorMsg)
        {
            AutoCorrectLog(errorMsg, LogMessageSeverity.Warning);
        }

        protected void AutoCorrectLog(string errorMsg, LogMessageSeverity sev)
        {
            Helper.OutputLog($"{Name}: {errorMsg}", sev);
        }
        public event EventHandler ObjectStatusChanged;

        protected void FireObjectStatusChanged()
        {
            ObjectStatusChanged?.Invoke(this, null);
        }


        //************************************
        protected string m_ID = string.Empty;
        protected string m_Name = string.Empty;
        protected eObjectStatus m_objectStatus = eObjectStatus.Correct;
        private string m_statusErrorReason = string.Empty;

        protected BaseObject()
        {
            // GenerateID is virtual, so an override runs here before the derived constructor body
            // has run.
            DebugIndex++;
            objectDebugIndex = DebugIndex;

            GenerateID();
        }

        /// <summary>
        /// use this method instead of clone() if possible.
        /// The derived CloneFrom() should call base.CloneFrom(bo) first
        /// </summary>
        /// <param name="bo">other BaseObject that this object clones from</param>
        public virtual void CloneFrom(BaseObject bo)
        {
            if (bo != null)
            {
                // The ID is copied too, so the target takes over the source's identity and
                // ID-based lookups treat both as the same object. Name and ObjectStatus go through
                // their setters and may raise events; AutoCorrectResult is not copied.
                ID = bo.ID;
                Name = bo.Name;
                Parent = bo.Parent;
                ObjectStatus = bo.ObjectStatus;
                StatusErrorReason = bo.StatusErrorReason;
            }
        }

        public virtual void GenerateID()
        {
            Guid myGuid = Guid.NewGuid();
            // Guid.ToString() gives the 36-character hyphenated form.
            m_ID = myGuid.ToString();
        }

        public XmlElement SaveObjectHead(XmlDocument dom, XmlElement parentNode, string HeadName)
        {
            // Writes an element named HeadName with Name and Id attributes; LoadObjectHead reads
            // the same two attributes back.
            XmlElement ele = XmlHelper.AddElement(dom, parentNode, HeadName);
            XmlHelper.AddAttribute(dom, ele, "Name", Name);
            XmlHelper.AddAttribute(dom, ele, "Id", ID);
            return ele;
        }


        public XmlElement SaveTimeInfo(XmlDocument dom, XmlElement parentNode)
        {
            // Uses the local clock, to the second.
            string timeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            XmlElement ret = XmlHelper.AddElement(dom, parentNode, "TimeStamp", timeStr);

            return ret;
        }

        public void LoadObjectHead(XmlNode node)
        {
            // Missing attributes fall back to an empty string; the Name setter fires NameChanged
            // if the loaded name differs.
            Name = XmlHelper.ReadAttributeString(node, "Name", string.Empty);
            ID = XmlHelper.ReadAttributeString(node, "Id", string.Empty);
        }

        public override string ToString()
        {
            return Name;
        }

        public virtual bool CheckBeforeDeletion(out string alertMsg)
        {
            // By default deletion is allowed with no warning; derived types override this to
            // refuse it.
            alertMsg = string.Empty;
            return true;
        }

        public virtual void AutoCorrect()
        {
            // Resets to Unchanged and Correct before any derived checks. If an override then sets
            // Error again on an object that was already in error, listeners see two
            // ObjectStatusChanged events in one pass.
            AutoCorrectResult = eAutoCorrectResult.Unchanged;
            ObjectStatus = eObjectStatus.Correct;
            Helper.OutputLogDebug($"{Name} Auto Checking...");
        }

        /// <summary>
        /// The visual gc for showing in RS.
        /// This gc is in the station tree, and should be created/removed during creating/deleting
        /// </summary>
        protected GraphicComponent m_visualGc;
        public GraphicComponent VisualGc
        {
            get { return m_visualGc; }
            set => m_visualGc = value;
        }

        /// <summary>
        /// This should be overriden by every derived class
        /// </summary>
        public virtual void RemoveVisualGc()
        {
            try
            {
                Helper.RemoveGCFromStn(m_visualGc);
            }
            catch (Exception e)
            {
                Helper.OutputLogDebug(e);
            }
            finally
            {
                // Cleared in finally, so even when removal from the station throws (logged at
                // debug level) this object no longer refers to the graphic.
                m_visualGc = null;
            }

        }

        /// <summary>
        /// Get the visual GC of this object. Also defined and modified by derived class, if needed.
        /// </summary>
        /// <returns>The visual GC of this object</returns>
        public GraphicComponent GetVisualGc()
        {
            GraphicComponent ret = null;
            try
            {
                // Shows the graphic at the identity origin; any exception is logged and null is
                // returned instead of propagating.
                ret = GetVisualGc(Matrix4.Identity);
            }
            catch (Exception e)
            {
                PickMasterPP.Common.Helper.OutputLog(e);
            }
            return ret;
        }

        /// <summary>
        /// Get the visual GC of this object. Also defined and modified by derived class, if needed.
        /// </summary>
        /// <returns>The visual GC of this object</returns>
        public virtual GraphicComponent GetVisualGc(Matrix4 showOrigin)
        {
            // The base ignores showOrigin and returns the stored graphic unchanged.
            return m_visualGc;
        }

        private bool m_graphicChanged;
        public virtual bool GraphicChanged
        {
            get { return m_graphicChanged; }
            set => m_graphicChanged = value;
        }

        /// <summary>
        /// Does nothing here; overrides such as LgTask.Dispose call it first.
        /// </summary>
        public virtual void Dispose()
        {

        }
    }
}
