/*
 * Builds the protocol buffer file descriptor for the StubSuccesiveInputJobTestorParam message the
 * first time this class is touched; its fields are JobCommon, DataSplitCount, InputJobString and
 * InputJobCount. The Base64 data in the static constructor is decoded and handed to the library
 * with the JobCommon descriptor as its one dependency. The library calls the assigner, which
 * records the results in static fields and returns an extension registry for resolving options.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace Elravo.Common.Descriptor.Workflow.Proto {
    #region Static variables
    /// <summary>
    /// A static class with no instances; all of its state lives in three static fields set during
    /// type initialization.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class StubSuccesiveInputJobTestorParam {
        #region Extension registration
        public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
        }
        #endregion
        #region Descriptor
        /// <summary>
        /// Message descriptor taken from index 0 of the file's message types.
        /// </summary>
        internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_StubSuccesiveInputJobTestorParam__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.StubSuccesiveInputJobTestorParam, global::Elravo.Common.Descriptor.Workflow.StubSuccesiveInputJobTestorParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_StubSuccesiveInputJobTestorParam__FieldAccessorTable;
        private static pbd::FileDescriptor descriptor;
        public static pbd::FileDescriptor Descriptor {
            get {
                return descriptor;
            }
        }
        #endregion
        static StubSuccesiveInputJobTestorParam() {
            byte[] descriptorData = global::System.Convert.FromBase64String(
                  string.Concat(
                      "CiZTdHViU3VjY2VzaXZlSW5wdXRKb2JUZXN0b3JQYXJhbS5wcm90bxIgUm9k",
                      "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuV29ya2Zsb3caD0pvYkNvbW1vbi5wcm90",
                      "byKvAQogU3R1YlN1Y2Nlc2l2ZUlucHV0Sm9iVGVzdG9yUGFyYW0SPgoJSm9i",
                      "Q29tbW9uGAEgASgLMisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuV29ya2Zs",
                      "b3cuSm9iQ29tbW9uEhgKEGRhdGFfc3BsaXRfY291bnQYAiABKAUSGAoQaW5w",
                      "dXRfam9iX3N0cmluZxgDIAEoCRIXCg9pbnB1dF9qb2JfY291bnQYBCABKAVC",
                      "VAowY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLndv",
                      "cmtmbG93QiBTdHViU3VjY2VzaXZlSW5wdXRKb2JUZXN0b3JQYXJhbQ=="));
            pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
                descriptor = root;
                internal__static_Elravo_Common_Descriptor_Workflow_StubSuccesiveInputJobTestorParam__Descriptor = Descriptor.MessageTypes[0];
                // Four names for four positions, for example DataSplitCount at index 1 and
                // InputJobCount at index 3; a field inserted into the schema needs its name
                // inserted at the same index.
                internal__static_Elravo_Common_Descriptor_Workflow_StubSuccesiveInputJobTestorParam__FieldAccessorTable =
                        new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.StubSuccesiveInputJobTestorParam, global::Elravo.Common.Descriptor.Workflow.StubSuccesiveInputJobTestorParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_StubSuccesiveInputJobTestorParam__Descriptor,
                                new string[] { "JobCommon", "DataSplitCount", "InputJobString", "InputJobCount", });
                // The registry returned here lets the library re-read the descriptor with
                // extensions known; this file registers none itself.
                pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
                RegisterAllExtensions(registry);
                global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
                return registry;
            };
            // The assigner delegate runs only inside this call, so the static fields stay null
            // until the library reaches it while building the descriptor.
            pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
                new pbd::FileDescriptor[] {
                    global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
                }, assigner);
        }
    }
    #endregion
    
}

#endregion Designer generated code
