/*
 * Builds the file descriptor and field accessor table for the DataControlPersonalDialReference
 * message, which imports the DataControlDial descriptor class and one element file.
 * DataControlGroupDial imports this class in turn, so this file sits in the middle of that chain.
 * Its constructor forces DataControlDial to build first, and it must finish before
 * DataControlGroupDial can build. The assigner delegate stores the results in the static fields
 * and returns the extension registry.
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
  public static class DataControlPersonalDialReference {
    #region Extension registration
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlPersonalDialReference__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference, global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlPersonalDialReference__FieldAccessorTable;
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Returns the field set by the assigner; because the class has a static constructor, the first
    /// read of this property runs that constructor.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Descriptor construction
    static DataControlPersonalDialReference() {
      // Invalid base64 here throws FormatException inside the static constructor. That surfaces as
      // TypeInitializationException on every use of this class and of the classes that import it.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "CiZEYXRhQ29udHJvbFBlcnNvbmFsRGlhbFJlZmVyZW5jZS5wcm90bxIgUm9k" +
          "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMaFURhdGFDb250cm9sRGlh" +
          "bC5wcm90bxooRGF0YUNvbnRyb2xBZGRyZXNzUmVmZXJlbmNlRWxlbWVudC5w" +
          "cm90byLGAQogRGF0YUNvbnRyb2xQZXJzb25hbERpYWxSZWZlcmVuY2USSAoN" +
          "cGVyc29uYWxfZGlhbBgBIAEoCzIxLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y" +
          "LkJhc2VGdW5jLkRhdGFDb250cm9sRGlhbBJYChJkaWFsX251bWJlcl90YXJn" +
          "ZXQYAiABKA4yPC5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkRh" +
          "dGFDb250cm9sQWRkcmVzc1JlZmVyZW5jZUJUCjBjb20uYnJvdGhlci5wbnMu" +
          "cm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuYmFzZWZ1bmNCIERhdGFDb250cm9s" +
          "UGVyc29uYWxEaWFsUmVmZXJlbmNl");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Relies on the previous line having set descriptor, since Descriptor returns that field.
        internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlPersonalDialReference__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlPersonalDialReference__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference, global::Elravo.Common.Descriptor.BaseFunc.DataControlPersonalDialReference.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlPersonalDialReference__Descriptor,
                new string[] { "PersonalDial", "DialNumberTarget", });
        // The registry is assembled from this file's empty registration plus those of
        // DataControlDial and the address reference element file.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlDial.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.DataControlAddressReferenceElement.RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency array names the same two classes whose registrations were added in the
      // assigner; reading their Descriptor properties builds them first.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlDial.Descriptor, 
          global::Elravo.Common.Descriptor.Element.DataControlAddressReferenceElement.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
