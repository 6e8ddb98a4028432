/*
 * Holds the protocol buffer file descriptor for the StubSuccesiveInputJobParam message, whose
 * fields are JobCommon, InputString and OutputStringCount. The static constructor decodes the
 * embedded Base64 descriptor and builds it against the single JobCommon dependency. The library's
 * callback into the assigner fills the file descriptor, the message descriptor and the accessor
 * table. Static constructors run before any static member is used, so all three are in place once
 * outside code reads them.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace Elravo.Common.Descriptor.Workflow.Proto {
    #region Static variables
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class StubSuccesiveInputJobParam {
        #region Extension registration
        public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
        }
        #endregion
        #region Descriptor
        internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_StubSuccesiveInputJobParam__Descriptor;
        /// <summary>
        /// Reflection accessors for the message; each name in the array given below binds to the
        /// descriptor field at the same index.
        /// </summary>
        internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.StubSuccesiveInputJobParam, global::Elravo.Common.Descriptor.Workflow.StubSuccesiveInputJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_StubSuccesiveInputJobParam__FieldAccessorTable;
        private static pbd::FileDescriptor descriptor;
        public static pbd::FileDescriptor Descriptor {
            get {
                return descriptor;
            }
        }
        #endregion
        static StubSuccesiveInputJobParam() {
            // The decoded bytes form a serialized file descriptor; a malformed string throws and
            // leaves this class unusable.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                  string.Concat(
                      "CiBTdHViU3VjY2VzaXZlSW5wdXRKb2JQYXJhbS5wcm90bxIgUm9kZW0uQ29t",
                      "bW9uLkRlc2NyaXB0b3IuV29ya2Zsb3caD0pvYkNvbW1vbi5wcm90byKPAQoa",
                      "U3R1YlN1Y2Nlc2l2ZUlucHV0Sm9iUGFyYW0SPgoJSm9iQ29tbW9uGAEgASgL",
                      "MisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuV29ya2Zsb3cuSm9iQ29tbW9u",
                      "EhQKDGlucHV0X3N0cmluZxgCIAEoCRIbChNvdXRwdXRfc3RyaW5nX2NvdW50",
                      "GAMgASgFQk4KMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3Jp",
                      "cHRvci53b3JrZmxvd0IaU3R1YlN1Y2Nlc2l2ZUlucHV0Sm9iUGFyYW0="));
            pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
                descriptor = root;
                // Reads through Descriptor, which is why the previous line must assign descriptor
                // first.
                internal__static_Elravo_Common_Descriptor_Workflow_StubSuccesiveInputJobParam__Descriptor = Descriptor.MessageTypes[0];
                internal__static_Elravo_Common_Descriptor_Workflow_StubSuccesiveInputJobParam__FieldAccessorTable =
                        new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.StubSuccesiveInputJobParam, global::Elravo.Common.Descriptor.Workflow.StubSuccesiveInputJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_StubSuccesiveInputJobParam__Descriptor,
                                new string[] { "JobCommon", "InputString", "OutputStringCount", });
                // Only this file and JobCommon contribute extensions here, matching the single
                // entry in the dependency array.
                pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
                RegisterAllExtensions(registry);
                global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
                return registry;
            };
            // Reading JobCommon.Descriptor runs that class's static constructor, so its descriptor
            // exists before this file links against it.
            pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
                new pbd::FileDescriptor[] {
                    global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
                }, assigner);
        }
    }
    #endregion
    
}

#endregion Designer generated code
