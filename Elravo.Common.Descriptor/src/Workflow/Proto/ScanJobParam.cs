/*
 * Builds the protocol buffer file descriptor for the ScanJobParam message the first time this
 * static class is used, and stores the message descriptor and reflection accessor table beside it.
 * The static constructor decodes the embedded Base64 descriptor and asks the library to build it
 * against four imported file descriptors. The library calls back the assigner, which sets the
 * static fields and returns the extension registry.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace Elravo.Common.Descriptor.Workflow.Proto {
    #region Static variables
    /// <summary>
    /// The debugger attribute makes debuggers step over this code instead of into it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class ScanJobParam {
        #region Extension registration
        public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
        }
        #endregion
        #region Descriptor
        internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_ScanJobParam__Descriptor;
        /// <summary>
        /// Built from the five property names, JobCommon through IsOCRDisabled; the table pairs
        /// names with descriptor fields by position, so adding a field needs a name at the matching
        /// index.
        /// </summary>
        internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.ScanJobParam, global::Elravo.Common.Descriptor.Workflow.ScanJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_ScanJobParam__FieldAccessorTable;
        private static pbd::FileDescriptor descriptor;
        public static pbd::FileDescriptor Descriptor {
            get {
                return descriptor;
            }
        }
        #endregion
        static ScanJobParam() {
            // A decoding failure throws FormatException, which then surfaces as
            // TypeInitializationException when the class is used.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                  string.Concat(
                      "ChJTY2FuSm9iUGFyYW0ucHJvdG8SIFJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y",
                      "LldvcmtmbG93Gg9Kb2JDb21tb24ucHJvdG8aD1NjYW5QYXJhbS5wcm90bxoa",
                      "RGV2aWNlSW5mb0NhcGFiaWxpdHkucHJvdG8aHlByZXNldFNldHRpbmdUeXBl",
                      "RWxlbWVudC5wcm90byLKAgoMU2NhbkpvYlBhcmFtEj8KCmpvYl9jb21tb24Y",
                      "ASABKAsyKy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5Xb3JrZmxvdy5Kb2JD",
                      "b21tb24SPwoKc2Nhbl9wYXJhbRgCIAIoCzIrLlJvZGVtLkNvbW1vbi5EZXNj",
                      "cmlwdG9yLkJhc2VGdW5jLlNjYW5QYXJhbRJJCgtkZXZpY2VfaW5mbxgDIAIo",
                      "CzI0LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkRldmljZS5EZXZpY2VJbmZv",
                      "Q2FwYWJpbGl0eRJPChNjdXJyZW50X3ByZXNldF90eXBlGAQgASgOMjIuUm9k",
                      "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5QcmVzZXRTZXR0aW5nVHlw",
                      "ZRIcCg1Jc09DUkRpc2FibGVkGAUgASgIOgVmYWxzZUJACjBjb20uYnJvdGhl",
                      "ci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3Iud29ya2Zsb3dCDFNjYW5K",
                      "b2JQYXJhbQ=="));
            pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
                // The assigner sets descriptor first, because the next line reads it through the
                // Descriptor property.
                descriptor = root;
                internal__static_Elravo_Common_Descriptor_Workflow_ScanJobParam__Descriptor = Descriptor.MessageTypes[0];
                internal__static_Elravo_Common_Descriptor_Workflow_ScanJobParam__FieldAccessorTable =
                        new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.ScanJobParam, global::Elravo.Common.Descriptor.Workflow.ScanJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_ScanJobParam__Descriptor,
                                new string[] { "JobCommon", "ScanParam", "DeviceInfo", "CurrentPresetType", "IsOCRDisabled", });
                // Gathers extensions from this file and its four dependencies so the library can
                // resolve them in the descriptor's options; this file's own call adds nothing,
                // because its body is empty.
                pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
                RegisterAllExtensions(registry);
                global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
                global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanParam.RegisterAllExtensions(registry);
                global::Elravo.Common.Descriptor.Device.Proto.DeviceInfoCapability.RegisterAllExtensions(registry);
                global::Elravo.Common.Descriptor.Element.PresetSettingTypeElement.RegisterAllExtensions(registry);
                return registry;
            };
            // Reading each dependency's Descriptor runs its static constructor, so imports are
            // built first; the library checks these against the imports listed in the decoded
            // bytes, so count and order must agree.
            pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
                new pbd::FileDescriptor[] {
                    global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanParam.Descriptor, global::Elravo.Common.Descriptor.Device.Proto.DeviceInfoCapability.Descriptor, global::Elravo.Common.Descriptor.Element.PresetSettingTypeElement.Descriptor, 
                }, assigner);
        }
    }
    #endregion
    
}

#endregion Designer generated code
