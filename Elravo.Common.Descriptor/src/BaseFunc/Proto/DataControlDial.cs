/*
 * Builds the file descriptor and field accessor table for the DataControlDial message. The static
 * constructor decodes the embedded bytes and builds them against two imported element files, and
 * the assigner delegate fills the static fields. DataControlPersonalDialReference lists this
 * class's descriptor among its own imports, so building that class forces this one to be built
 * first.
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
  public static class DataControlDial {
    #region Extension registration
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlDial__Descriptor;
    /// <summary>
    /// Null until the assigner runs; the seven names passed to it below are the property names it
    /// resolves on the message and its Builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.DataControlDial, global::Elravo.Common.Descriptor.BaseFunc.DataControlDial.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlDial__FieldAccessorTable;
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
    static DataControlDial() {
      // Convert.FromBase64String throws FormatException if any fragment is edited into invalid
      // base64. That exception fails the static constructor, and every later use of the class then
      // throws TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChVEYXRhQ29udHJvbERpYWwucHJvdG8SIFJvZGVtLkNvbW1vbi5EZXNjcmlw" +
          "dG9yLkJhc2VGdW5jGidEYXRhQ29udHJvbERpYWxBZGRyZXNzVHlwZUVsZW1l" +
          "bnQucHJvdG8aJURhdGFDb250cm9sUGhvbmVCb29rVHlwZUVsZW1lbnQucHJv" +
          "dG8imAIKD0RhdGFDb250cm9sRGlhbBIMCgRuYW1lGAEgASgJEhMKC3Bob25p" +
          "Y19uYW1lGAIgASgJEhQKDGRpYWxfbnVtYmVyMRgDIAEoCRIUCgxkaWFsX251" +
          "bWJlcjIYBCABKAkSFAoMbWFpbl9hZGRyZXNzGAUgASgJElEKDGFkZHJlc3Nf" +
          "dHlwZRgGIAEoDjI7LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQu" +
          "RGF0YUNvbnRyb2xEaWFsQWRkcmVzc1R5cGUSTQoKcGhvbmVfYm9vaxgHIAEo" +
          "DjI5LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuRGF0YUNvbnRy" +
          "b2xQaG9uZUJvb2tUeXBlQkMKMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21t" +
          "b24uZGVzY3JpcHRvci5iYXNlZnVuY0IPRGF0YUNvbnRyb2xEaWFs");
      // The library invokes this delegate with the root descriptor it built from the bytes, and
      // the registry the delegate returns is handed back to the library.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 takes the first message type declared in the serialized file.
        internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlDial__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlDial__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.DataControlDial, global::Elravo.Common.Descriptor.BaseFunc.DataControlDial.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlDial__Descriptor,
                new string[] { "Name", "PhonicName", "DialNumber1", "DialNumber2", "MainAddress", "AddressType", "PhoneBook", });
        // A fresh registry collects the extensions of this file and of both imported element
        // files; this file's own call adds nothing, since its RegisterAllExtensions is empty.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.DataControlDialAddressTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.DataControlPhoneBookTypeElement.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.DataControlDialAddressTypeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.DataControlPhoneBookTypeElement.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
