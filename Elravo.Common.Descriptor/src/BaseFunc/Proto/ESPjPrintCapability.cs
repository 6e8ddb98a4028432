/*
 * Builds the reflection metadata for the ESPjPrintCapability message. The static constructor runs
 * on first use: it decodes the embedded descriptor bytes and links them to the ESPjFeedModeElement
 * and ESPjRollCaseElement descriptors. The library then calls the assigner, which stores the file
 * descriptor, picks out the message descriptor and builds the accessor table.
 * ESModelSpecificPrintCapability reads this class's Descriptor and RegisterAllExtensions, so this
 * setup completes inside that class's setup. Warnings 1591 and 0612 are suppressed for the file.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  #region Static variables
  /// <summary>
  /// The debugger steps over this class as non-user code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ESPjPrintCapability {
    #region Extension registration
    /// <summary>
    /// Registers nothing, since the body is empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Null until the assigner fills it with the file's first message type.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_ESPjPrintCapability__Descriptor;
    /// <summary>
    /// Holds seven property names matched by position to the message's fields; for example, the
    /// fourth name, PjSpeedMin, pairs with the fourth field.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability, global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_ESPjPrintCapability__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    /// <summary>
    /// Runs once before any static member is used, so Descriptor is ready when it is returned.
    /// </summary>
    static ESPjPrintCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChlFU1BqUHJpbnRDYXBhYmlsaXR5LnByb3RvEiBSb2RlbS5Db21tb24uRGVz" +
          "Y3JpcHRvci5CYXNlRnVuYxoZRVNQakZlZWRNb2RlRWxlbWVudC5wcm90bxoZ" +
          "RVNQalJvbGxDYXNlRWxlbWVudC5wcm90byKdAgoTRVNQalByaW50Q2FwYWJp" +
          "bGl0eRIXCg9lbmFibGVfcGpjYXJib24YASABKAgSFgoOcGpfZGVuc2l0eV9t" +
          "aW4YAiABKAUSFgoOcGpfZGVuc2l0eV9tYXgYAyABKAUSFAoMcGpfc3BlZWRf" +
          "bWluGAQgASgFEhQKDHBqX3NwZWVkX21heBgFIAEoBRJLChRwal9yb2xscHJp" +
          "bnRlcl9jYXNlcxgGIAMoDjItLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVs" +
          "ZW1lbnQuRVNQalJvbGxDYXNlEkQKDXBqX2ZlZWRfbW9kZXMYByADKA4yLS5S" +
          "b2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkVTUGpGZWVkTW9kZUJH" +
          "CjBjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuYmFz" +
          "ZWZ1bmNCE0VTUGpQcmludENhcGFiaWxpdHk=");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must be assigned before the next line, which reads it through Descriptor.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_ESPjPrintCapability__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_ESPjPrintCapability__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability, global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_ESPjPrintCapability__Descriptor,
                new string[] { "EnablePjcarbon", "PjDensityMin", "PjDensityMax", "PjSpeedMin", "PjSpeedMax", "PjRollprinterCases", "PjFeedModes", });
        // Collects this file's registrations and the two element dependencies' registrations into
        // a new registry, which is returned to the library.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ESPjFeedModeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ESPjRollCaseElement.RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency array holds descriptors already built by reading each class's Descriptor
      // property; it must correspond to the imports recorded in descriptorData.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::Elravo.Common.Descriptor.Element.ESPjFeedModeElement.Descriptor, 
        global::Elravo.Common.Descriptor.Element.ESPjRollCaseElement.Descriptor, 
        }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
