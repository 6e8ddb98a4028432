/*
 * Builds the protocol buffer file descriptor for the PrintTicket message once, in the static
 * constructor, from an embedded Base64 serialized descriptor and eleven dependency file
 * descriptors. The library then calls the assigner delegate, which stores the resulting root
 * descriptor, takes its first message type and builds the reflection accessor table that the
 * PrintTicket message and builder use. The delegate also returns an extension registry filled by
 * this class and by each dependency class. C# runs the static constructor before any static member
 * is first used, so Descriptor and both internal fields are set before outside code can read them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PrintTicketElement {
    #region Extension registration
    /// <summary>
    /// Has an empty body, so calling it adds nothing to the registry; the static constructor still
    /// calls it so this file's extensions are registered the same way as the dependencies'
    /// extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static field variables
    /// <summary>
    /// Assigned only inside the assigner delegate. It holds the first entry of the file's
    /// MessageTypes list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_PrintTicket__Descriptor;
    /// <summary>
    /// Maps each property name to its field descriptor so that reflection-based get, set and has
    /// calls on PrintTicket and its Builder find the right field.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.PrintTicket, global::Elravo.Common.Descriptor.Element.PrintTicket.Builder> internal__static_Elravo_Common_Descriptor_Element_PrintTicket__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Returns the backing field, which holds the root passed to the assigner and nothing before it
    /// runs.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    
    static PrintTicketElement() {
      // Decodes the Base64 text into raw serialized descriptor bytes; the concatenated pieces must
      // stay byte-exact, or decoding or descriptor building fails when the type is first touched.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChhQcmludFRpY2tldEVsZW1lbnQucHJvdG8SH1JvZGVtLkNvbW1vbi5EZXNj", 
            "cmlwdG9yLkVsZW1lbnQaG1ByaW50TWVkaWFUeXBlRWxlbWVudC5wcm90bxoW", 
            "TWVkaWFTaXplRWxlbWVudC5wcm90bxocTGF5b3V0RGlyZWN0aW9uRWxlbWVu", 
            "dC5wcm90bxoXTGF5b3V0VHlwZUVsZW1lbnQucHJvdG8aG1ByaW50SW5wdXRU", 
            "cmF5RWxlbWVudC5wcm90bxoXUHJpbnRDb2xvckVsZW1lbnQucHJvdG8aHVBy", 
            "aW50UXVhbGl0eVR5cGVFbGVtZW50LnByb3RvGhlQcmludFNjYWxpbmdFbGVt", 
            "ZW50LnByb3RvGhVSZWN0U2l6ZUVsZW1lbnQucHJvdG8aF1Jlc29sdXRpb25F", 
            "bGVtZW50LnByb3RvGiFQcmludFBhZ2VPcmllbnRhdGlvbkVsZW1lbnQucHJv", 
            "dG8ijwcKC1ByaW50VGlja2V0Ej4KCm1lZGlhX3NpemUYASACKA4yKi5Sb2Rl", 
            "bS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50Lk1lZGlhU2l6ZRJEChFjdXN0", 
            "b21fbWVkaWFfc2l6ZRgCIAEoCzIpLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y", 
            "LkVsZW1lbnQuUmVjdFNpemUSGgoLYm9yZGVyX2xlc3MYAyABKAg6BWZhbHNl", 
            "EkMKCm1lZGlhX3R5cGUYBCACKA4yLy5Sb2RlbS5Db21tb24uRGVzY3JpcHRv", 
            "ci5FbGVtZW50LlByaW50TWVkaWFUeXBlElQKC29yaWVudGF0aW9uGAUgASgO", 
            "MjUuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5QcmludFBhZ2VP", 
            "cmllbnRhdGlvbjoIUE9SVFJBSVQSUQoKaW5wdXRfdHJheRgGIAEoDjIvLlJv", 
            "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuUHJpbnRJbnB1dFRyYXk6", 
            "DERFRkFVTFRfVFJBWRI6CgVjb2xvchgHIAIoDjIrLlJvZGVtLkNvbW1vbi5E", 
            "ZXNjcmlwdG9yLkVsZW1lbnQuUHJpbnRDb2xvchJFChBpbnB1dF9yZXNvbHV0", 
            "aW9uGAggASgLMisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5S", 
            "ZXNvbHV0aW9uEkIKB3F1YWxpdHkYCSACKA4yMS5Sb2RlbS5Db21tb24uRGVz", 
            "Y3JpcHRvci5FbGVtZW50LlByaW50UXVhbGl0eVR5cGUSPgoHc2NhbGluZxgK", 
            "IAEoCzItLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuUHJpbnRT", 
            "Y2FsaW5nEkcKC2xheW91dF90eXBlGAsgASgOMisuUm9kZW0uQ29tbW9uLkRl", 
            "c2NyaXB0b3IuRWxlbWVudC5MYXlvdXRUeXBlOgVMMUlOMRJdChBsYXlvdXRf", 
            "ZGlyZWN0aW9uGAwgASgOMjAuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxl", 
            "bWVudC5MYXlvdXREaXJlY3Rpb246EVJJR0hUX1RIRU5fQk9UVE9NEhkKCmNv", 
            "cHlfcHJpbnQYDSABKAg6BWZhbHNlEiYKF2xhYmVsX3Nsb3dfZHJ5aW5nX3By", 
            "aW50GA4gASgIOgVmYWxzZUI+Ci9jb20uYnJvdGhlci5wbnMucm9kZW0uY29t", 
            "bW9uLmRlc2NyaXB0b3IuZWxlbWVudEILUHJpbnRUaWNrZXQ="));
      // The library invokes this callback after it has built the descriptor from the bytes. The
      // root it receives must be stored before Descriptor.MessageTypes is read on the next lines.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 assumes the PrintTicket message is the first message declared in the file;
        // reordering messages in the schema would point this at a different type.
        internal__static_Elravo_Common_Descriptor_Element_PrintTicket__Descriptor = Descriptor.MessageTypes[0];
        // The 14 names are matched to the message's fields in declared order. Adding, removing or
        // renaming a field requires the same change here, or accessor construction fails or binds
        // the wrong property.
        internal__static_Elravo_Common_Descriptor_Element_PrintTicket__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.PrintTicket, global::Elravo.Common.Descriptor.Element.PrintTicket.Builder>(internal__static_Elravo_Common_Descriptor_Element_PrintTicket__Descriptor,
                new string[] { "MediaSize", "CustomMediaSize", "BorderLess", "MediaType", "Orientation", "InputTray", "Color", "InputResolution", "Quality", "Scaling", "LayoutType", "LayoutDirection", "CopyPrint", "LabelSlowDryingPrint", });
        // Collects extensions that can be seen when parsing messages from this file; the filled
        // registry is returned to the library.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Each dependency adds its own extensions; the list matches the eleven dependencies passed
        // to the build call below.
        global::Elravo.Common.Descriptor.Element.PrintMediaTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.MediaSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.LayoutDirectionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.LayoutTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintInputTrayElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintColorElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintQualityTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintScalingElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.RectSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ResolutionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintPageOrientationElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor property here runs that class's static constructor
      // first, so the dependencies are fully built before this file links against them. The array
      // order should follow the dependency order recorded in the serialized bytes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.PrintMediaTypeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.MediaSizeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.LayoutDirectionElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.LayoutTypeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintInputTrayElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintColorElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintQualityTypeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintScalingElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.RectSizeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.ResolutionElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintPageOrientationElement.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
