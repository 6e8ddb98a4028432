/*
 * Builds the protocol buffer file descriptor for the DataControlCapability message and the
 * reflection table its fields are read through. The static constructor decodes the embedded
 * descriptor bytes and passes them, with the descriptors of the three element files they depend
 * on, to the library. The library then calls back into the assigner delegate, which fills the
 * shared static fields and returns an extension registry. Warnings 1591 (missing XML comment) and
 * 0612 (use of an obsolete member) are silenced for the whole file.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class DataControlCapability {
    #region Extension registration
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlCapability__Descriptor;
    /// <summary>
    /// Pairs each field of the message descriptor with the matching property on the message class
    /// and its Builder; it stays null until the assigner below runs.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.DataControlCapability, global::Elravo.Common.Descriptor.BaseFunc.DataControlCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlCapability__FieldAccessorTable;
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
    static DataControlCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChtEYXRhQ29udHJvbENhcGFiaWxpdHkucHJvdG8SIFJvZGVtLkNvbW1vbi5E" +
          "ZXNjcmlwdG9yLkJhc2VGdW5jGiBEYXRhQ29udHJvbEZ1bmN0aW9uRWxlbWVu" +
          "dC5wcm90bxoVRmlsZVR5cGVFbGVtZW50LnByb3RvGiVEZXZpY2VBdXRvRGlh" +
          "bFByZWZpeE1vZGVFbGVtZW50LnByb3RvIsUCChVEYXRhQ29udHJvbENhcGFi" +
          "aWxpdHkSTwoRc3VwcG9ydF9mdW5jdGlvbnMYASADKA4yNC5Sb2RlbS5Db21t" +
          "b24uRGVzY3JpcHRvci5FbGVtZW50LkRhdGFDb250cm9sRnVuY3Rpb24SSQoW" +
          "ZmF4X2ltYWdlX291dHB1dF90eXBlcxgCIAMoDjIpLlJvZGVtLkNvbW1vbi5E" +
          "ZXNjcmlwdG9yLkVsZW1lbnQuRmlsZVR5cGUSaAocZGV2aWNlX2F1dG9fZGlh" +
          "bF9wcmVmaXhfbW9kZRgDIAEoDjI5LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y" +
          "LkVsZW1lbnQuRGV2aWNlQXV0b0RpYWxQcmVmaXhNb2RlOgdVTktOT1dOEiYK" +
          "HmRldmljZV9hdXRvX2RpYWxfcHJlZml4X251bWJlchgEIAEoCUJKCjBjb20u" +
          "YnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuYmFzZWZ1bmNC" +
          "FkRhdGFDb250cm9sQ2FwYWJpbGl0aXk=");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come before the next line, which reads Descriptor and therefore this field; in the
        // opposite order it would read null and throw a NullReferenceException.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlCapability__Descriptor = Descriptor.MessageTypes[0];
        // The table pairs these property names with the descriptor's fields by position, so
        // adding, removing or reordering a field in the serialized data needs the same change in
        // this array.
        internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlCapability__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.DataControlCapability, global::Elravo.Common.Descriptor.BaseFunc.DataControlCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlCapability__Descriptor,
                new string[] { "SupportFunctions", "FaxImageOutputTypes", "DeviceAutoDialPrefixMode", "DeviceAutoDialPrefixNumber", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.DataControlFunctionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FileTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixModeElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor property runs that class's static constructor first,
      // so the imported files are built before this one; the array is expected to match the
      // imports recorded in the serialized bytes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.DataControlFunctionElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.FileTypeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixModeElement.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
