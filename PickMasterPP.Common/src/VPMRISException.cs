/*
 * Maps an XmlSerializer type onto an element named Exception whose single Message child becomes
 * the Message property, alongside enums for robot and job states.
 */
namespace PickMasterPP.Common
{
  /// <remarks/>
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false, ElementName="Exception")]
  public class VPMRISException {     
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Message", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Message {
      get;
      set;
    }
  }

    /// <summary>
    /// Members start at 1 with no zero member, so a default RobotState value of 0 matches no named
    /// state.
    /// </summary>
    public enum RobotState
    {
        Running = 1,
        Stopped = 2,
        Paused = 3,
        Shutdown = 4,
        EmgStop = 5,
        Error = 6,
        ManualMode = 7,
        RapidStop = 8
    }

    /// <summary>
    /// Undefined takes 0, so an unset JobState reads as Undefined.
    /// </summary>
    public enum JobState
    {
        Undefined = 0,
        Running = 1,
        Stopped = 2,
        ConfigError = 3,
        NoLicense = 4,
        Error = 5,
        Open = 6,
        Closed = 7,
        Modified = 8,
        Starting = 9,
        Stopping = 10,
        Paused = 11
    }
}
