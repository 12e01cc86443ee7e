/*
 * Keeps an ordered list of ContainerLayout objects that can be looked up by position or by ID, and
 * reads and writes them as XML in two forms: the project form (an OriginalLayouts or UsedLayouts
 * wrapper) and the template library form (OriginalLayouts holding Layout elements). AutoCorrect
 * first drops layouts that refer to items no longer in the project, then corrects the rest.
 * CloneFrom matches layouts to a source collection by ID. Static helpers gather templates from the
 * shared and user library folders and write each user template back to its own file.
 */
using PickMasterPP.Common;

using System;
using System.Collections.Generic;
using System.Xml;
using Helper = PickMasterPP.Common.Helper;

namespace PickMasterPP.DataLayer
{
    public class ContainerLayoutCollection : BaseObjectCollection, ISerXML, IFromPPPLibrary
    {
        public ContainerLayoutCollection()
        {
        }
        /// <summary>
        /// This is a direct cast, so an entry that is not a ContainerLayout throws here instead of
        /// returning null the way the ID indexer does.
        /// </summary>
        public ContainerLayout this[int index]
        {
            get
            {
                return (ContainerLayout)_objects[index];
            }
        }
        /// <summary>
        /// The as cast gives null for a missing ID or a non-layout object, and CloneFrom relies on
        /// that null to spot layouts present on only one side.
        /// </summary>
        public ContainerLayout this[String id]
        {
            get
            {
                return GetBaseObjectByID(id) as ContainerLayout;
            }
        }
        public override void AutoCorrect()
        {
            // Walks backwards so RemoveAt does not shift entries that are still to be visited.
            // Obsolete layouts are detached and removed before any AutoCorrect runs on them.
            for (int i = _objects.Count - 1; i >= 0; i--)
            {
                ContainerLayout layout = (ContainerLayout)this[i];
                if (layout.IsLayoutObsolete())
                {
                    layout.Parent = null;
                    _objects.RemoveAt(i);
                    continue;
                }
                layout.AutoCorrect();
            }
        }
        public ContainerLayoutCollection Clone()
        {
            ContainerLayoutCollection coll = new ContainerLayoutCollection();
            coll.CloneFrom(this);
            return coll;
        }

        /// <summary>
        /// The getter is true if any layout is flagged and false for an empty collection; the
        /// setter only reaches layouts already in the list, so layouts added later keep their own
        /// flag.
        /// </summary>
        public bool LayoutGraphicsChanged
        {
            get
            {
                foreach (var layout in _objects)
                {
                    if (((ContainerLayout)layout).LayoutGraphicsChanged) return true;
                }
                return false;
            }
            set
            {
                foreach (var layout in _objects)
                {
                    ((ContainerLayout)layout).LayoutGraphicsChanged = value;
                }
            }
        }

        /// <summary>
        /// The collection is synced by ID in two passes: layouts absent from the source are removed
        /// and disposed, then each source layout is either copied into the same-ID layout already
        /// here or cloned and added. For example, this {A, B} and source {B, C} ends as {B updated
        /// in place, clone of C}.
        /// </summary>
        public void CloneFrom(ContainerLayoutCollection source)
        {
            // The loop runs backwards so RemoveAt does not shift entries that are still to be
            // checked.
            for (int i = _objects.Count - 1; i >= 0; i--)
            {
                ContainerLayout myItem = _objects[i] as ContainerLayout;
                ContainerLayout source1 = source[myItem.ID];
                if (source1 == null)
                {
                    myItem.Parent = null;
                    this.RemoveAt(i);
                    myItem.Dispose();
                    myItem.FireObjectRemoved();
                }
            }

            foreach (ContainerLayout item in source)
            {
                ContainerLayout myitem = this[item.ID];
                if (myitem == null)
                {
                    // The source gets a clone rather than its own object, so the two collections
                    // do not share layout instances.
                    this.Add(item.Clone(), true);
                }
                else
                {
                    myitem.CloneFrom(item);
                }
            }
            // Re-parents everything, including freshly cloned layouts.
            this.SetParent(Parent);
        }
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            return LoadData(node, objectPool, false);
        }
        /// <summary>
        /// Loaded layouts are appended, and entries already in the collection are kept.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool, bool usedLayouts)
        {
            if (node == null)
                return LoadError.None;

            XmlNode nodeLayouts;
            if (usedLayouts)
                nodeLayouts = node.SelectSingleNode("UsedLayouts");
            else
                nodeLayouts = node.SelectSingleNode("OriginalLayouts");

            // Absent sections are not errors; the collection is simply left as it is.
            if (nodeLayouts == null)
            {
                return LoadError.None;
            }
            XmlNodeList layoutNodes;
            // These element names pair with ContainerLayout.Save, which writes UsedLayout or
            // Layout under the same flag, so a collection saved with a flag loads back with that
            // same flag.
            if (usedLayouts)
                layoutNodes = nodeLayouts.SelectNodes("UsedLayout");
            else
                layoutNodes = nodeLayouts.SelectNodes("Layout"); ;

            foreach (XmlNode nodeLayout in layoutNodes)
            {
                ContainerLayout layout = new ContainerLayout();
                // ContainerLayout.LoadData returns None whenever it finishes, so each parsed node
                // is added; an exception thrown while loading one layout is not caught here.
                if (layout.LoadData(nodeLayout, objectPool) == LoadError.None)
                {
                    this.Add(layout, true);
                }
            }
            return LoadError.None;
        }
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            Save(dom, parentNode, false);
        }

        /// <summary>
        /// The wrapper element is written even when the collection is empty.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode, bool usedLayouts)
        {
            XmlElement nodeLayouts;
            if (usedLayouts)
                nodeLayouts = XmlHelper.AddElement(dom, parentNode, "UsedLayouts");
            else
                nodeLayouts = XmlHelper.AddElement(dom, parentNode, "OriginalLayouts");
            foreach (ContainerLayout layout in _objects)
            {
                layout.Save(dom, nodeLayouts, usedLayouts);
            }
        }
        /// <summary>
        /// The library form leaves out ContainerItemId, because ContainerLayout.SaveToLibrary does
        /// not write it.
        /// </summary>
        public void SaveToLibrary(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement nodeLayouts = null;
            // With no parent, the layouts element becomes the document root, so the document must
            // be empty beforehand.
            if (parentNode == null)
            {
                nodeLayouts = dom.CreateElement("OriginalLayouts");
                dom.AppendChild(nodeLayouts);
            }
            else
                nodeLayouts = XmlHelper.AddElement(dom, parentNode, "OriginalLayouts");

            foreach (ContainerLayout layout in _objects)
            {
                layout.SaveToLibrary(dom, nodeLayouts);
            }
        }
        /// <summary>
        /// The node passed in must hold OriginalLayouts as a direct child; for library files that
        /// node is the document element. Each layout's item points are recomputed from P0 during
        /// the load.
        /// </summary>
        public LoadError LoadFromLibrary(XmlNode node, object objectPool)
        {
            if (node == null)
                return LoadError.None;

            XmlNode nodeLayouts = node.SelectSingleNode("OriginalLayouts");
            if (nodeLayouts == null)
            {
                return LoadError.None;
            }
            foreach (XmlNode nodeLayout in nodeLayouts.SelectNodes("Layout"))
            {
                ContainerLayout layout = new ContainerLayout();
                if (layout.LoadFromLibrary(nodeLayout, objectPool) == LoadError.None)
                {
                    this.Add(layout, true);
                }
            }
            return LoadError.None;
        }
        #region IFromPPPLibrary 成员
        private bool m_fromPppLibrary = false;
        public bool FromPppLibrary
        {
            get { return m_fromPppLibrary; }
            // The flag is pushed down to every contained object that implements IFromPPPLibrary,
            // but layouts added afterwards are not updated.
            set
            {
                m_fromPppLibrary = value;
                foreach (var o in _objects)
                {
                    var o2 = o as IFromPPPLibrary;
                    if (o2 != null)
                        o2.FromPppLibrary = value;
                }
            }
        }
        #endregion //IFromPPPLibrary 成员

        public static ContainerLayoutCollection LoadTemplateLayouts(Object objectPool)
        {
            ContainerLayoutCollection containerLayouts = new ContainerLayoutCollection();

            // Shared library templates are loaded first and flagged as library items, then user
            // templates, so both sets end up in one collection.
            containerLayouts.AddRange(LoadTemplateFromFolder(Helper.PPLibFolderLayout, true, objectPool));
            containerLayouts.AddRange(LoadTemplateFromFolder(Helper.UserLibFolderLayout, false, objectPool));
            return containerLayouts;
        }

        private static ContainerLayoutCollection LoadTemplateFromFolder(string folderDir, bool isDravevioTemplate, object objectPool)
        {
            ContainerLayoutCollection containerLayouts = new ContainerLayoutCollection();
            List<string> files = Helper.GetLibFiles(folderDir);
            foreach (string f in files)
            {
                ContainerLayoutCollection newcontainerLayouts = new ContainerLayoutCollection();
                // One unreadable file is logged and skipped; whatever layouts loaded before the
                // error are still added.
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(f);
                    XmlElement eleRoot = doc.DocumentElement;
                    newcontainerLayouts.LoadFromLibrary(eleRoot, objectPool);
                    // The flag is set after loading so that it reaches every layout read from this
                    // file.
                    newcontainerLayouts.FromPppLibrary = isDravevioTemplate;
                }
                catch (Exception ex)
                {
                    Helper.OutputLogDebug(ex.ToString(), DRAVEVIO.Robotics.RobotStudio.LogMessageSeverity.Error);
                }
                containerLayouts.AddRange(newcontainerLayouts);
            }
            return containerLayouts;
        }
        public static void SaveTemplateLayouts(ContainerLayoutCollection layouts)
        {
            foreach (ContainerLayout layout in layouts)
            {
                // Only user templates are written; each goes to its own file named after the
                // layout, and the existing root is emptied first so the file holds just this
                // layout.
                if (!layout.FromPppLibrary)
                {
                    string defName = layout.Name;
                    string xmlFile = Helper.CheckBlankLibFile(Helper.UserLibFolderLayout, defName + ".xml");
                    XmlDocument doc = new XmlDocument();
                    // Only the later save is guarded, so a failure while loading this file is
                    // passed up to the caller.
                    doc.Load(xmlFile);
                    XmlElement root = doc.DocumentElement;
                    // XmlElement.RemoveAll clears the root's attributes as well as its child
                    // nodes.
                    root.RemoveAll();
                    ContainerLayoutCollection newcontainerLayouts = new ContainerLayoutCollection();
                    // Add may re-parent the layout to this temporary collection.
                    newcontainerLayouts.Add(layout);
                    // Passing root as the parent produces root/OriginalLayouts/Layout, which is
                    // the shape LoadTemplateFromFolder reads back from the document element.
                    newcontainerLayouts.SaveToLibrary(doc, root);
                    try
                    {
                        doc.Save(xmlFile);
                    }
                    catch (Exception ex)
                    {
                        Helper.OutputLogDebug(ex.ToString(), DRAVEVIO.Robotics.RobotStudio.LogMessageSeverity.Warning);
                    }
                    doc = null;
                }
            }
        }
        public bool ContainsUserTemplateItem(string fileName)
        {
            foreach (ContainerLayout que in _objects)
            {
                // Name matching ignores case, and shared library templates are never counted.
                if (!que.FromPppLibrary && que.Name.ToLower() == fileName.ToLower())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
