/*
 * Turns an XML scene body into a SendSceneRequest. ParseSendSceneBody reads the project path, the
 * position source id and a list of ItemPosition entries, and AddPosition appends further entries
 * to the same list. GetPositions hands the collected entries out as an array. The request is built
 * empty, so ProjectPath and PosSrcId stay null and Guid.Empty until a parse has filled them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

namespace RIS2.Commands
{
    /// <summary>
    /// One item's pose in a scene: an id, a position, three angles, two integers and five more
    /// floats. The parser fills them in a fixed element order.
    /// </summary>
    public class ItemPosition
    {
        Guid itemId;
        public Guid ItemId
        {
            set { itemId = value; }
            get { return itemId; }
        }

        float xPos;
        public float XPos
        {
            get { return xPos; }
            set { xPos = value; }
        }

        float yPos;
        public float YPos
        {
            get { return yPos; }
            set { yPos = value; }
        }

        float zPos;
        public float ZPos
        {
            get { return zPos; }
            set { zPos = value; }
        }

        float xAngle;
        public float XAngle
        {
            get { return xAngle; }
            set { xAngle = value; }
        }

        float yAngle;
        public float YAngle
        {
            get { return yAngle; }
            set { yAngle = value; }
        }

        float zAngle;
        public float ZAngle
        {
            get { return zAngle; }
            set { zAngle = value; }
        }
        int tag;
        public int Tag
        {
            get { return tag; }
            set { tag = value; }
        }
        int level;
        public int Level
        {
            get { return level; }
            set { level = value; }
        }
        float val1;
        public float Val1
        {
            get { return val1; }
            set { val1 = value; }
        }

        float val2;
        public float Val2
        {
            get { return val2;  }
            set { val2 = value;}
        }
        float val3;
        public float Val3
        {
            get { return val3; }
            set { val3 = value; }
        }
        float val4;
        public float Val4
        {
            get { return val4; }
            set { val4 = value; }
        }
        float val5;
        public float Val5
        {
            get { return val5; }
            set { val5 = value; }
        }
        /// <summary>
        /// Every value apart from the id starts at zero, so a position built by hand and given only
        /// some values keeps zeros for the rest.
        /// </summary>
        public ItemPosition(System.Guid itemId)
        {
            this.itemId = itemId;
            this.xPos = 0.0f;
            this.yPos = 0.0f;
            this.zPos = 0.0f;
            this.xAngle = 0.0f;
            this.yAngle = 0.0f;
            this.zAngle = 0.0f;
            this.tag = 0;
            this.level = 0;
            this.val1 = 0.0f;
            this.val2 = 0.0f;
            this.val3 = 0.0f;
            this.val4 = 0.0f;
            this.val5 = 0.0f;
        }

    }
    public class SendSceneRequest : RIS2Request
    {
        private string projectPath;
        private Guid posSrcId;
        /// <summary>
        /// Shared by AddPosition and the parser and never cleared, so parsing twice, or adding
        /// after a parse, appends to what is already there.
        /// </summary>
        private List<ItemPosition> itempositions = new List<ItemPosition>();

        public SendSceneRequest()
        {

        }

        public string ProjectPath
        {
            get { return projectPath; }
        }
        public Guid PosSrcId
        {
            get { return posSrcId; }
        }

 
        public void AddPosition(ItemPosition pos)
        {
            itempositions.Add(pos);
        }       

        /// <summary>
        /// The array is new, so resizing or reassigning its slots leaves the request unchanged. It
        /// holds the same ItemPosition objects, though, so edits to those objects do show in the
        /// request.
        /// </summary>
        public void GetPositions(out ItemPosition[] positions)
        {
            positions = new ItemPosition[20];

            positions = itempositions.ToArray();
        }

        /// <summary>
        /// Expects a Project element holding ProjectPath, then PositionSource, then Scene, each
        /// found by MoveToContent straight after the one before. Returns true only once a Scene
        /// element has been reached, so a body without one, or with these elements in another
        /// order, gives false. Bad Guid text or non-numeric values throw from the Guid constructor
        /// or from the ReadElementContentAs calls.
        /// </summary>
        public bool ParseSendSceneBody(string body)
        {
            string temp = "";
            Guid tempGuid;
            bool isSceneBodyFound = false;

            XmlReader reader = XmlReader.Create(new StringReader(body));

            

            while (reader.Read())
            {
               // The outer loop keeps reading after a scene, so a later Project element overwrites
               // the path and source id and appends more positions.
               if (reader.Name == "Project")
               {
                   reader.Read();
                   reader.MoveToContent();
                   if(reader.Name == "ProjectPath")
                   {
                       // ReadElementContentAsString consumes the whole element and leaves the
                       // reader after its end tag; the next MoveToContent then lands on the
                       // following element.
                       projectPath = reader.ReadElementContentAsString();
                       reader.MoveToContent();
                       if (reader.Name == "PositionSource")
                       {
                           temp = reader.ReadElementContentAsString();
                           tempGuid = new Guid(temp);
                           posSrcId = tempGuid;
                           reader.MoveToContent();
                           if (reader.Name == "Scene")
                           {

                               // Each pass reads one Position. The first Read moves past the Scene
                               // start tag or past the previous Position end tag.
                               while (reader.Read())
                               {
                                   // Stops at the first node that is not a Position element,
                                   // normally the Scene end tag, for which MoveToContent returns
                                   // EndElement.
                                   if ((reader.MoveToContent() == XmlNodeType.Element) && (reader.Name == "Position"))
                                   {
                                        // The fourteen children are read by position, not by name:
                                        // id, XPos, YPos, ZPos, XAngle, YAngle, ZAngle, Tag,
                                        // Level, then Val1 to Val5. A missing or reordered child
                                        // shifts values into the wrong fields or throws.
                                        reader.Read();
                                        reader.MoveToContent();
                                        temp = reader.ReadElementContentAsString();
                                        tempGuid = new Guid(temp);
                                        ItemPosition tempPos = new ItemPosition(tempGuid);
                                        reader.MoveToContent();
                                        tempPos.XPos = reader.ReadElementContentAsFloat();
                                        reader.MoveToContent();
                                        tempPos.YPos = reader.ReadElementContentAsFloat();
                                        reader.MoveToContent();
                                        tempPos.ZPos = reader.ReadElementContentAsFloat();
                                        reader.MoveToContent();
                                        tempPos.XAngle = reader.ReadElementContentAsFloat();
                                        reader.MoveToContent();
                                        tempPos.YAngle = reader.ReadElementContentAsFloat();
                                        reader.MoveToContent();
                                        tempPos.ZAngle = reader.ReadElementContentAsFloat();
                                        reader.MoveToContent();
                                        // Tag and Level are read as integers, so text such as 1.5
                                        // in either of them throws.
                                        tempPos.Tag = reader.ReadElementContentAsInt();
                                        reader.MoveToContent();
                                        tempPos.Level = reader.ReadElementContentAsInt();
                                        reader.MoveToContent();
                                        tempPos.Val1 = reader.ReadElementContentAsFloat();
                                        reader.MoveToContent();
                                        tempPos.Val2 = reader.ReadElementContentAsFloat();
                                        reader.MoveToContent();
                                        tempPos.Val3 = reader.ReadElementContentAsFloat();
                                        reader.MoveToContent();
                                        tempPos.Val4 = reader.ReadElementContentAsFloat();
                                        reader.MoveToContent();
                                        tempPos.Val5 = reader.ReadElementContentAsFloat();

                                        itempositions.Add(tempPos);
                                        // Stops on the closing Position tag, so the loop's read
                                        // steps to the next sibling.
                                        reader.MoveToContent();

                                      

                                   }
                                   else
                                   {
                                       break;
                                   }

                               }

                               // Set even when the Scene held no Position elements, so an empty
                               // scene still counts as found.
                               isSceneBodyFound = true;
                               // Moves past the Scene end tag before the outer loop reads on.
                               reader.Read();
                               reader.MoveToContent();

                           }
                       }

                   }
               }
            }

            reader.Close();
            return isSceneBodyFound;
        }

    }
}
