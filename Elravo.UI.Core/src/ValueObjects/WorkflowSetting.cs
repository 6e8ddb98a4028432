/*
 * Holds string lists keyed by name and a list of push workflow names, and publishes the generic
 * collection types those fields use as KnownTypes.
 */
using System.Collections.Generic;

namespace Elravo.UI.Core.ValueObjects
{
    public class WorkflowSetting 
    {
        /// <summary>
        /// Filled once by the static constructor with the dictionary and list types used by the
        /// instance fields.
        /// </summary>
        public static List<System.Type> KnownTypes;

        public Dictionary<string, List<string>> WorkflowFileNameListDictionary;
        public List<string> PushWorkflowList;

        public WorkflowSetting()
        {
            WorkflowFileNameListDictionary = new Dictionary<string, List<string>>();
            PushWorkflowList = new List<string>();
        }

        /// <summary>
        /// Keeps the given dictionary reference as passed; PushWorkflowList starts empty.
        /// </summary>
        public WorkflowSetting(Dictionary<string, List<string>> workflowFileNameListDictionary)
        {
            WorkflowFileNameListDictionary = workflowFileNameListDictionary;
            PushWorkflowList = new List<string>();
        }

        static WorkflowSetting()
        {
            List<System.Type> knownTypes = new List<System.Type>();
            knownTypes.Add(typeof(Dictionary<string, List<string>>));
            knownTypes.Add(typeof(List<string>));
            KnownTypes = knownTypes;
        }
    }
}
