/*
 * Sets up the protocol buffer file descriptor for the WaitJobParam message, whose seven fields are
 * JobCommon, PreString, DoString, PostString, PreWait, DoWait and PostWait. The static constructor
 * decodes the embedded Base64 descriptor and builds it against the JobCommon descriptor. The
 * library then calls the assigner, which stores the file descriptor, the message descriptor and
 * the accessor table. Any read of Descriptor triggers the constructor first.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace Elravo.Common.Descriptor.Workflow.Proto {
    #region Static variables
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class WaitJobParam {
        #region Extension registration
        public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
        }
        #endregion
        #region Descriptor
        /// <summary>
        /// Descriptor for WaitJobParam, the file's first message type, set by the assigner.
        /// </summary>
        internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_WaitJobParam__Descriptor;
        /// <summary>
        /// Seven property names are bound to the seven descriptor fields by position; PostWait, at
        /// index 6, must stay last as long as the schema's field order is unchanged.
        /// </summary>
        internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.WaitJobParam, global::Elravo.Common.Descriptor.Workflow.WaitJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_WaitJobParam__FieldAccessorTable;
        private static pbd::FileDescriptor descriptor;
        public static pbd::FileDescriptor Descriptor {
            get {
                return descriptor;
            }
        }
        #endregion
        static WaitJobParam() {
            byte[] descriptorData = global::System.Convert.FromBase64String(
                  string.Concat(
                      "ChJXYWl0Sm9iUGFyYW0ucHJvdG8SIFJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y",
                      "LldvcmtmbG93Gg9Kb2JDb21tb24ucHJvdG8i7QEKDFdhaXRKb2JQYXJhbRI+",
                      "CglKb2JDb21tb24YASABKAsyKy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5X",
                      "b3JrZmxvdy5Kb2JDb21tb24SHQoJUHJlU3RyaW5nGAIgASgJOgpQcmVFeGVj",
                      "dXRlEhsKCERvU3RyaW5nGAMgASgJOglEb0V4ZWN1dGUSHwoKUG9zdFN0cmlu",
                      "ZxgEIAEoCToLUG9zdEV4ZWN1dGUSFAoHUHJlV2FpdBgFIAEoBToDMTAwEhMK",
                      "BkRvV2FpdBgGIAEoBToDMTAwEhUKCFBvc3RXYWl0GAcgASgFOgMxMDBCQAow",
                      "Y29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLndvcmtm",
                      "bG93QgxXYWl0Sm9iUGFyYW0="));
            // The library invokes this once the bytes are parsed and linked to JobCommon, not when
            // the delegate is created.
            pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
                descriptor = root;
                internal__static_Elravo_Common_Descriptor_Workflow_WaitJobParam__Descriptor = Descriptor.MessageTypes[0];
                internal__static_Elravo_Common_Descriptor_Workflow_WaitJobParam__FieldAccessorTable =
                        new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.WaitJobParam, global::Elravo.Common.Descriptor.Workflow.WaitJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_WaitJobParam__Descriptor,
                                new string[] { "JobCommon", "PreString", "DoString", "PostString", "PreWait", "DoWait", "PostWait", });
                // Combines this file's and JobCommon's extensions into the registry returned to
                // the library for resolving descriptor options.
                pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
                RegisterAllExtensions(registry);
                global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
                return registry;
            };
            // JobCommon.Descriptor is read before the call, which runs its static constructor so
            // the dependency is ready to link.
            pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
                new pbd::FileDescriptor[] {
                    global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
                }, assigner);
        }
    }
    #endregion
    
}

#endregion Designer generated code
