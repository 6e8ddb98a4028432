/*
 * Builds one protocol buffer file descriptor that holds four related constraint messages: media,
 * tray, duplex and the overall print constraint. The static constructor decodes the Base64
 * descriptor bytes and passes them to the library with three dependency descriptors:
 * MediaSizeElement, PrintMediaTypeElement and PrintInputTrayElement. Once the file is built, the
 * assigner takes message types 0 to 3 in order and gives each its own message descriptor and
 * accessor table. It then returns a registry filled by this file and by all three dependencies.
 * The eight static fields stay null until this constructor has run.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PrintConstraint {
    #region Static variables
    /// <summary>
    /// Media constraint descriptor, read from MessageTypes[0]; the next field is its accessor table
    /// for MediaSize and MediaType.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_MediaConstraint__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.MediaConstraint, global::Elravo.Common.Descriptor.Element.MediaConstraint.Builder> internal__static_Elravo_Common_Descriptor_Element_MediaConstraint__FieldAccessorTable;
    /// <summary>
    /// Tray constraint descriptor, read from MessageTypes[1]; the next field is its accessor table.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_TrayConstraint__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.TrayConstraint, global::Elravo.Common.Descriptor.Element.TrayConstraint.Builder> internal__static_Elravo_Common_Descriptor_Element_TrayConstraint__FieldAccessorTable;
    /// <summary>
    /// Duplex constraint descriptor, read from MessageTypes[2]; the next field is its accessor
    /// table.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_DuplexConstraint__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.DuplexConstraint, global::Elravo.Common.Descriptor.Element.DuplexConstraint.Builder> internal__static_Elravo_Common_Descriptor_Element_DuplexConstraint__FieldAccessorTable;
    /// <summary>
    /// Descriptor of the overall print constraint, read from MessageTypes[3]; the next field is its
    /// accessor table.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_PrintConstraint__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.PrintConstraint, global::Elravo.Common.Descriptor.Element.PrintConstraint.Builder> internal__static_Elravo_Common_Descriptor_Element_PrintConstraint__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Adds no extensions. The assigner calls it first, followed by the registration method of each
    /// dependency.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    /// <summary>
    /// Root descriptor covering all four messages; each index lookup in the assigner reads its
    /// MessageTypes list.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static PrintConstraint() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVQcmludENvbnN0cmFpbnQucHJvdG8SH1JvZGVtLkNvbW1vbi5EZXNjcmlw",
            "dG9yLkVsZW1lbnQaFk1lZGlhU2l6ZUVsZW1lbnQucHJvdG8aG1ByaW50TWVk",
            "aWFUeXBlRWxlbWVudC5wcm90bxobUHJpbnRJbnB1dFRyYXlFbGVtZW50LnBy",
            "b3RvIpYBCg9NZWRpYUNvbnN0cmFpbnQSPgoKbWVkaWFfc2l6ZRgBIAMoDjIq",
            "LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuTWVkaWFTaXplEkMK",
            "Cm1lZGlhX3R5cGUYAiADKA4yLy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5F",
            "bGVtZW50LlByaW50TWVkaWFUeXBlIqEBCg5UcmF5Q29uc3RyYWludBJDCgpp",
            "bnB1dF90cmF5GAEgAigOMi8uUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxl",
            "bWVudC5QcmludElucHV0VHJheRJKChBtZWRpYV9jb25zdHJhaW50GAIgAigL",
            "MjAuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5NZWRpYUNvbnN0",
            "cmFpbnQitQEKEER1cGxleENvbnN0cmFpbnQSVQoWZHVwbGV4X2NvbnN0cmFp",
            "bnRfdHlwZRgBIAIoDjI1LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1l",
            "bnQuRHVwbGV4Q29uc3RyYWludFR5cGUSSgoQbWVkaWFfY29uc3RyYWludBgC",
            "IAIoCzIwLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuTWVkaWFD",
            "b25zdHJhaW50IvoBCg9QcmludENvbnN0cmFpbnQSSAoPdHJheV9jb25zdHJh",
            "aW50GAEgAygLMi8uUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5U",
            "cmF5Q29uc3RyYWludBJMChFkdXBsZXhfY29uc3RyYWludBgCIAMoCzIxLlJv",
            "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuRHVwbGV4Q29uc3RyYWlu",
            "dBJPChVib3JkZXJsZXNzX2NvbnN0cmFpbnQYAyABKAsyMC5Sb2RlbS5Db21t",
            "b24uRGVzY3JpcHRvci5FbGVtZW50Lk1lZGlhQ29uc3RyYWludCpNChREdXBs",
            "ZXhDb25zdHJhaW50VHlwZRIMCghQQ19QUklOVBAAEhcKE0JPUkRFUkxFU1Nf",
            "UENfUFJJTlQQARIOCgpDT1BZX1BSSU5UEAJCQgovY29tLmJyb3RoZXIucG5z",
            "LnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmVsZW1lbnRCD1ByaW50Q29uc3Ry",
            "YWludA=="));
      // The library calls this once the descriptor and its imports have been linked. It fills the
      // eight static fields and then returns the registry used for option extensions.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Each index must match the order in which the messages are declared in the descriptor
        // bytes. If that order changed, for example TrayConstraint's table would be built against
        // another message's fields.
        internal__static_Elravo_Common_Descriptor_Element_MediaConstraint__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Element_MediaConstraint__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.MediaConstraint, global::Elravo.Common.Descriptor.Element.MediaConstraint.Builder>(internal__static_Elravo_Common_Descriptor_Element_MediaConstraint__Descriptor,
                new string[] { "MediaSize", "MediaType", });
        // Example of pairing by position: TrayConstraint's fields 0 and 1 map to InputTray and
        // MediaConstraint, in that order.
        internal__static_Elravo_Common_Descriptor_Element_TrayConstraint__Descriptor = Descriptor.MessageTypes[1];
        internal__static_Elravo_Common_Descriptor_Element_TrayConstraint__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.TrayConstraint, global::Elravo.Common.Descriptor.Element.TrayConstraint.Builder>(internal__static_Elravo_Common_Descriptor_Element_TrayConstraint__Descriptor,
                new string[] { "InputTray", "MediaConstraint", });
        // DuplexConstraint also names a MediaConstraint property, and so does TrayConstraint. The
        // accessor tables are separate, so each name is resolved against its own message type.
        internal__static_Elravo_Common_Descriptor_Element_DuplexConstraint__Descriptor = Descriptor.MessageTypes[2];
        internal__static_Elravo_Common_Descriptor_Element_DuplexConstraint__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.DuplexConstraint, global::Elravo.Common.Descriptor.Element.DuplexConstraint.Builder>(internal__static_Elravo_Common_Descriptor_Element_DuplexConstraint__Descriptor,
                new string[] { "DuplexConstraintType", "MediaConstraint", });
        // The print constraint table lists three properties: TrayConstraint, DuplexConstraint and
        // BorderlessConstraint. They must follow the message's field order.
        internal__static_Elravo_Common_Descriptor_Element_PrintConstraint__Descriptor = Descriptor.MessageTypes[3];
        internal__static_Elravo_Common_Descriptor_Element_PrintConstraint__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.PrintConstraint, global::Elravo.Common.Descriptor.Element.PrintConstraint.Builder>(internal__static_Elravo_Common_Descriptor_Element_PrintConstraint__Descriptor,
                new string[] { "TrayConstraint", "DuplexConstraint", "BorderlessConstraint", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // The three dependency registrations feed one shared registry, so extensions from any
        // imported file are visible when this descriptor's options are read.
        MediaSizeElement.RegisterAllExtensions(registry);
        PrintMediaTypeElement.RegisterAllExtensions(registry);
        PrintInputTrayElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Each Descriptor read here runs that class's static constructor if it has not run yet, so
      // all three imports exist before this file is linked. The array must match the imports
      // recorded in the descriptor bytes in both count and order.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          MediaSizeElement.Descriptor, 
          PrintMediaTypeElement.Descriptor, 
          PrintInputTrayElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
