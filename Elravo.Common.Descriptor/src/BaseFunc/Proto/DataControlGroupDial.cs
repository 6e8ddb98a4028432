/*
 * Builds the file descriptor and field accessor table for the DataControlGroupDial message,
 * importing the DataControlPersonalDialReference descriptor class and one element file. That
 * import in turn imports DataControlDial, so the first use of this class runs three static
 * constructors. They finish in the order DataControlDial, DataControlPersonalDialReference, then
 * this one. The assigner delegate then stores the result and returns the extension registry.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  #region Messages

  /// <summary>
  /// Holds descriptor state only; the message type it describes is the separate class of the same
  /// name in Elravo.Common.Descriptor.BaseFunc.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class DataControlGroupDial {
    #region Extension registration
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlGroupDial__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.DataControlGroupDial, global::Elravo.Common.Descriptor.BaseFunc.DataControlGroupDial.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlGroupDial__FieldAccessorTable;
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Descriptor construction
    /// <summary>
    /// The runtime runs this once, before the first access to any static member, so outside reads
    /// of Descriptor find it already built.
    /// </summary>
    static DataControlGroupDial() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChpEYXRhQ29udHJvbEdyb3VwRGlhbC5wcm90bxIgUm9kZW0uQ29tbW9uLkRl" +
          "c2NyaXB0b3IuQmFzZUZ1bmMaJkRhdGFDb250cm9sUGVyc29uYWxEaWFsUmVm" +
          "ZXJlbmNlLnByb3RvGiVEYXRhQ29udHJvbFBob25lQm9va1R5cGVFbGVtZW50" +
          "LnByb3RvIu4BChREYXRhQ29udHJvbEdyb3VwRGlhbBIMCgRuYW1lGAEgASgJ" +
          "EhMKC3Bob25pY19uYW1lGAIgASgJEmQKGHBlcnNvbmFsX2RpYWxfcmVmZXJl" +
          "bmNlcxgDIAMoCzJCLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5j" +
          "LkRhdGFDb250cm9sUGVyc29uYWxEaWFsUmVmZXJlbmNlEk0KCnBob25lX2Jv" +
          "b2sYBCABKA4yOS5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkRh" +
          "dGFDb250cm9sUGhvbmVCb29rVHlwZUJICjBjb20uYnJvdGhlci5wbnMucm9k" +
          "ZW0uY29tbW9uLmRlc2NyaXB0b3IuYmFzZWZ1bmNCFERhdGFDb250cm9sR3Jv" +
          "dXBEaWFs");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlGroupDial__Descriptor = Descriptor.MessageTypes[0];
        // Four property names, paired by position with the descriptor's fields, so their order
        // must follow the field order in the serialized data.
        internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlGroupDial__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.DataControlGroupDial, global::Elravo.Common.Descriptor.BaseFunc.DataControlGroupDial.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlGroupDial__Descriptor,
                new string[] { "Name", "PhonicName", "PersonalDialReferences", "PhoneBook", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Registers the extensions of the imported descriptor class from this same namespace, next
        // to those of the element file.
        global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlPersonalDialReference.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.DataControlPhoneBookTypeElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading DataControlPersonalDialReference.Descriptor here starts that class's static
      // constructor, and through it DataControlDial's, before this file is built.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlPersonalDialReference.Descriptor, 
          global::Elravo.Common.Descriptor.Element.DataControlPhoneBookTypeElement.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
