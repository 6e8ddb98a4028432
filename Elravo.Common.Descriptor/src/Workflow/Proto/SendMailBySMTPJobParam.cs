/*
 * Creates the protocol buffer descriptor for the SendMailBySMTPJobParam message, whose three
 * fields are JobCommon, ServerParameter and Message, once per process. The static constructor
 * turns the embedded Base64 data into bytes. It lets the library build the file descriptor against
 * the JobCommon, SMTPServerParam and EmailMessageParam descriptors. The library then calls the
 * assigner, which stores the file descriptor, the message descriptor and the accessor table in
 * static fields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace Elravo.Common.Descriptor.Workflow.Proto {
    #region Static variables
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class SendMailBySMTPJobParam {
        #region Extension registration
        /// <summary>
        /// The body is empty, so calling this leaves a registry unchanged; the assigner still calls
        /// it alongside the dependencies' registrations.
        /// </summary>
        public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
        }
        #endregion
        #region Descriptor
        /// <summary>
        /// Holds the first message type of the file, set once by the assigner.
        /// </summary>
        internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_SendMailBySMTPJobParam__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SendMailBySMTPJobParam, global::Elravo.Common.Descriptor.Workflow.SendMailBySMTPJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_SendMailBySMTPJobParam__FieldAccessorTable;
        /// <summary>
        /// Backing field for Descriptor; it is assigned only in the assigner delegate, nowhere else
        /// in this class.
        /// </summary>
        private static pbd::FileDescriptor descriptor;
        public static pbd::FileDescriptor Descriptor {
            get {
                return descriptor;
            }
        }
        #endregion
        static SendMailBySMTPJobParam() {
            byte[] descriptorData = global::System.Convert.FromBase64String(
                  string.Concat(
                      "ChxTZW5kTWFpbEJ5U01UUEpvYlBhcmFtLnByb3RvEiBSb2RlbS5Db21tb24u",
                      "RGVzY3JpcHRvci5Xb3JrZmxvdxoPSm9iQ29tbW9uLnByb3RvGhVTTVRQU2Vy",
                      "dmVyUGFyYW0ucHJvdG8aF0VtYWlsTWVzc2FnZVBhcmFtLnByb3RvIusBChZT",
                      "ZW5kTWFpbEJ5U01UUEpvYlBhcmFtEj4KCUpvYkNvbW1vbhgBIAEoCzIrLlJv",
                      "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLldvcmtmbG93LkpvYkNvbW1vbhJLChBz",
                      "ZXJ2ZXJfcGFyYW1ldGVyGAIgAigLMjEuUm9kZW0uQ29tbW9uLkRlc2NyaXB0",
                      "b3IuQmFzZUZ1bmMuU01UUFNlcnZlclBhcmFtEkQKB21lc3NhZ2UYAyACKAsy",
                      "My5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVuYy5FbWFpbE1lc3Nh",
                      "Z2VQYXJhbUJKCjBjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2Ny",
                      "aXB0b3Iud29ya2Zsb3dCFlNlbmRNYWlsQnlTTVRQSm9iUGFyYW0="));
            pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
                descriptor = root;
                internal__static_Elravo_Common_Descriptor_Workflow_SendMailBySMTPJobParam__Descriptor = Descriptor.MessageTypes[0];
                // The three names map by index to the message's fields: 0 JobCommon, 1
                // ServerParameter, 2 Message; a mismatch in count or order would bind properties
                // to the wrong fields.
                internal__static_Elravo_Common_Descriptor_Workflow_SendMailBySMTPJobParam__FieldAccessorTable =
                        new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SendMailBySMTPJobParam, global::Elravo.Common.Descriptor.Workflow.SendMailBySMTPJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_SendMailBySMTPJobParam__Descriptor,
                                new string[] { "JobCommon", "ServerParameter", "Message", });
                // A fresh registry is filled and returned so the library can resolve extension
                // values in the descriptor's options before finishing the build.
                pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
                RegisterAllExtensions(registry);
                global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
                global::Elravo.Common.Descriptor.BaseFunc.Proto.SMTPServerParam.RegisterAllExtensions(registry);
                global::Elravo.Common.Descriptor.BaseFunc.Proto.EmailMessageParam.RegisterAllExtensions(registry);
                return registry;
            };
            // Dependency descriptors are read here, which runs their static constructors first;
            // their order must follow the imports recorded in the serialized descriptor.
            pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
                new pbd::FileDescriptor[] {
                    global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.SMTPServerParam.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.EmailMessageParam.Descriptor, 
                }, assigner);
        }
    }
    #endregion
    
}

#endregion Designer generated code
