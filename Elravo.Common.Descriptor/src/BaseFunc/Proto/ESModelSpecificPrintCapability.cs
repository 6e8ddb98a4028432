#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  #region Static variables
  /// <summary>
  /// The debugger treats this class as non-user code and steps over it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ESModelSpecificPrintCapability {
    #region Extension registration
    /// <summary>
    /// The body is empty, so this adds nothing to the registry; ESPrintCapability still calls it
    /// while assembling its own registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Stays null until the assigner runs, then holds the first message type in this file's
    /// descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_ESModelSpecificPrintCapability__Descriptor;
    /// <summary>
    /// Pairs the names PaperSizes and EsPjPrintCapability, by position, with the message's fields
    /// so the message and its Builder can reach them reflectively.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability, global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_ESModelSpecificPrintCapability__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    /// <summary>
    /// Runs once, before any static member is first read, so Descriptor is already set when a
    /// caller gets it.
    /// </summary>
    static ESModelSpecificPrintCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "CiRFU01vZGVsU3BlY2lmaWNQcmludENhcGFiaWxpdHkucHJvdG8SIFJvZGVt" +
          "LkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jGhhFU1BhcGVyU2l6ZUVsZW1l" +
          "bnQucHJvdG8aGUVTUGpQcmludENhcGFiaWxpdHkucHJvdG8iugEKHkVTTW9k" +
          "ZWxTcGVjaWZpY1ByaW50Q2FwYWJpbGl0eRJBCgtwYXBlcl9zaXplcxgBIAMo" +
          "DjIsLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuRVNQYXBlclNp" +
          "emUSVQoWZXNfcGpfcHJpbnRfY2FwYWJpbGl0eRgCIAEoCzI1LlJvZGVtLkNv" +
          "bW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jLkVTUGpQcmludENhcGFiaWxpdHlC" +
          "UgowY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmJh" +
          "c2VmdW5jQh5FU01vZGVsU3BlY2lmaWNQcmludENhcGFiaWxpdHk=");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This must come first because the next line reads the root back through the Descriptor
        // property.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_ESModelSpecificPrintCapability__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_ESModelSpecificPrintCapability__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability, global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_ESModelSpecificPrintCapability__Descriptor,
                new string[] { "PaperSizes", "EsPjPrintCapability", });
        // A fresh registry gathers this file's registrations and each dependency's, then goes back
        // to the library.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ESPaperSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPjPrintCapability.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor triggers that class's setup first; for
      // ESPjPrintCapability this builds its descriptor before this one links to it.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::Elravo.Common.Descriptor.Element.ESPaperSizeElement.Descriptor, 
        global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPjPrintCapability.Descriptor, 
        }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
