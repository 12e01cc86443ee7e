/*
 * Stores and reads string values under keys in a ProjectObject's attribute collection through two
 * public static wrappers. Errors are logged and swallowed; a null object makes a write do nothing
 * and a read return an empty string.
 */
using DRAVEVIO.Robotics.RobotStudio;
using System;

namespace PickMasterPP.Common
{
    public class PPAttributes
    {

        /// <summary>
        /// An existing key is removed first, and the value is added back only when it differs from
        /// what ReadString now returns for the removed key, an empty string. Writing "" to an
        /// existing key therefore leaves it deleted.
        /// </summary>
        private static void WriteString(ProjectObject Obj, string Key, string Value)
        {

            try
            {
                if (Obj == null)
                {
                    return;
                }

                if (Obj.Attributes.ContainsAttributeKey(Key))
                {
                    Obj.Attributes.Remove(Key);
                    if (Value != ReadString(Obj, Key))
                        Obj.Attributes.Add(Key, Value);
                }
                else
                {
                    Obj.Attributes.Add(Key, Value);
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLogDebug(ex);
            }
        }
        private static string ReadString(ProjectObject Obj, string Key)
        {

            try
            {
                if (Obj == null)
                {
                    return string.Empty;
                }

                if (Obj.Attributes.ContainsAttributeKey(Key))
                {
                    // A stored value that is not a string yields null here rather than an empty
                    // string.
                    return Obj.Attributes[Key] as string;
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                Helper.OutputLogDebug(ex);
                return string.Empty;
            }
        }

        public static void SetObjectContent(ProjectObject po, String key, string str)
        {
            WriteString(po, key, str);
        }
        public static string ReadObjectContent(ProjectObject po, String key)
        {
            return ReadString(po, key);
        }

    }

}
