/*
 * Builds the protocol buffer file descriptor for the SaveFileToSharePointOnlineJobParam message
 * once, in the static constructor, and keeps it in static fields together with the message
 * descriptor and the field accessor table. The constructor decodes an embedded Base64 descriptor
 * and passes it to the library along with the two imported file descriptors. The library then
 * calls the assigner delegate, which fills those fields. C# runs that constructor before any
 * static member is used, so code outside it never sees the fields unset.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace Elravo.Common.Descriptor.Workflow.Proto {
    #region Static variables
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class SaveFileToSharePointOnlineJobParam {
        #region Extension registration
        public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
        }
        #endregion
        #region Descriptor
        internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToSharePointOnlineJobParam__Descriptor;
        /// <summary>
        /// Pairs each field of the message descriptor with the property named at the same position
        /// in the array below, so the names must match the fields in order and count.
        /// </summary>
        internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SaveFileToSharePointOnlineJobParam, global::Elravo.Common.Descriptor.Workflow.SaveFileToSharePointOnlineJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToSharePointOnlineJobParam__FieldAccessorTable;
        private static pbd::FileDescriptor descriptor;
        public static pbd::FileDescriptor Descriptor {
            get {
                return descriptor;
            }
        }
        #endregion
        static SaveFileToSharePointOnlineJobParam() {
            // A malformed Base64 string makes FromBase64String throw, and the type initializer
            // then fails on every later use of this class.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                  string.Concat(
                      "CihTYXZlRmlsZVRvU2hhcmVQb2ludE9ubGluZUpvYlBhcmFtLnByb3RvEiBS",
                      "b2RlbS5Db21tb24uRGVzY3JpcHRvci5Xb3JrZmxvdxoPSm9iQ29tbW9uLnBy",
                      "b3RvGhlGaWxlTmFtZVJ1bGVFbGVtZW50LnByb3RvItkBCiJTYXZlRmlsZVRv",
                      "U2hhcmVQb2ludE9ubGluZUpvYlBhcmFtEj8KCmpvYl9jb21tb24YASABKAsy",
                      "Ky5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5Xb3JrZmxvdy5Kb2JDb21tb24S",
                      "JQodc2hhcmVfcG9pbnRfb25saW5lX3NlcnZlcl91cmwYAiACKAkSHgoQc2hv",
                      "dWxkX29wZW5fcGFnZRgDIAIoCDoEdHJ1ZRIUCgxhY2Nlc3NfdG9rZW4YBCAB",
                      "KAkSFQoNcmVmcmVzaF90b2tlbhgFIAEoCUJWCjBjb20uYnJvdGhlci5wbnMu",
                      "cm9kZW0uY29tbW9uLmRlc2NyaXB0b3Iud29ya2Zsb3dCIlNhdmVGaWxlVG9T",
                      "aGFyZVBvaW50T25saW5lSm9iUGFyYW0="));
            pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
                descriptor = root;
                // Takes the first message type declared in the decoded file.
                internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToSharePointOnlineJobParam__Descriptor = Descriptor.MessageTypes[0];
                internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToSharePointOnlineJobParam__FieldAccessorTable =
                        new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SaveFileToSharePointOnlineJobParam, global::Elravo.Common.Descriptor.Workflow.SaveFileToSharePointOnlineJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToSharePointOnlineJobParam__Descriptor,
                                new string[] { "JobCommon", "SharePointOnlineServerUrl", "ShouldOpenPage", "AccessToken", "RefreshToken", });
                // The returned registry lets the library resolve extensions used in the
                // descriptor's options; this file's own RegisterAllExtensions call adds nothing,
                // because its body is empty.
                pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
                RegisterAllExtensions(registry);
                global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
                global::Elravo.Common.Descriptor.Element.FileNameRuleElement.RegisterAllExtensions(registry);
                return registry;
            };
            // Reading each dependency's Descriptor runs its static constructor first, so imported
            // files are built before this one; the array must follow the order in which the
            // serialized descriptor lists its imports.
            pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
                new pbd::FileDescriptor[] {
                    global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, global::Elravo.Common.Descriptor.Element.FileNameRuleElement.Descriptor, 
                }, assigner);
        }
    }
    #endregion
    
}

#endregion Designer generated code
