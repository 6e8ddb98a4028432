/*
 * Sets up the protocol buffer file descriptor for the index file settings message, using the same
 * sequence as FtpServerSetting. The static constructor decodes the Base64 text into descriptor
 * bytes and asks the library to build a file with no dependencies. Inside the assigner callback it
 * stores the root, takes message type 0 as the message descriptor and builds the accessor table.
 * All of this runs only once, the first time any member of the class is touched; before that the
 * static fields are null.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class IndexFileSetting {
    #region Static variables
    /// <summary>
    /// Descriptor of the index file settings message. It is read by the accessor table below and by
    /// code that needs the message's schema at run time.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_IndexFileSetting__Descriptor;
    /// <summary>
    /// Reflection table that ties each descriptor field to a property of the message and of its
    /// builder; it is filled in by the assigner.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.IndexFileSetting, global::Elravo.Common.Descriptor.Element.IndexFileSetting.Builder> internal__static_Elravo_Common_Descriptor_Element_IndexFileSetting__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Registers nothing; it exists so the assigner and any dependent file's assigner can make the
    /// same call on their registries.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    /// <summary>
    /// Root file descriptor. The library passes it to the assigner, which writes it here; until
    /// then the Descriptor property returns null.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static IndexFileSetting() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZJbmRleEZpbGVTZXR0aW5nLnByb3RvEh9Sb2RlbS5Db21tb24uRGVzY3Jp",
            "cHRvci5FbGVtZW50IuAJChBJbmRleEZpbGVTZXR0aW5nEiAKEXNob3VsZF9z",
            "YXZlX2luZGV4GAEgASgIOgVmYWxzZRIfChBzaG91bGRfb3ZlcndyaXRlGAIg",
            "ASgIOgVmYWxzZRIRCglmaWxlX25hbWUYAyABKAkSJwoYc2hvdWxkX3VzZV9h",
            "ZHZhbmNlZF9ydWxlGAQgASgIOgVmYWxzZRIqChtzaG91bGRfdXNlX2VuZ2xp",
            "c2hfY2FsZW5kYXIYBSABKAg6BWZhbHNlEloKEGZvbGRlcl9wYXRoX3R5cGUY",
            "BiABKA4yQC5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkluZGV4",
            "RmlsZVNldHRpbmcuRm9sZGVyUGF0aFR5cGUSEwoLZm9sZGVyX3BhdGgYByAB",
            "KAkSXAoOb3V0cHV0X3NldHRpbmcYCCABKA4yRC5Sb2RlbS5Db21tb24uRGVz",
            "Y3JpcHRvci5FbGVtZW50LkluZGV4RmlsZVNldHRpbmcuT3V0cHV0U2V0dGlu",
            "Z3NUeXBlEikKGnNob3VsZF9vbmx5X2FkZF9maXJzdF9wYWdlGAkgASgIOgVm",
            "YWxzZRIpChpzaG91bGRfYWRkX2luZGV4X2RhdGFfbmFtZRgKIAEoCDoFZmFs",
            "c2USUgoJZmlsZV90eXBlGAsgASgOMj8uUm9kZW0uQ29tbW9uLkRlc2NyaXB0",
            "b3IuRWxlbWVudC5JbmRleEZpbGVTZXR0aW5nLkluZGV4RmlsZVR5cGUSUgoJ",
            "ZGF0YV90eXBlGAwgAygOMj8uUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxl",
            "bWVudC5JbmRleEZpbGVTZXR0aW5nLkluZGV4RGF0YVR5cGUSDwoHc3RyaW5n",
            "MRgNIAEoCRIPCgdzdHJpbmcyGA4gASgJIjkKDkZvbGRlclBhdGhUeXBlEhIK",
            "DlNBTUVfRElSRUNUT1JZEAESEwoPT1RIRVJfRElSRUNUT1JZEAIiOAoST3V0",
            "cHV0U2V0dGluZ3NUeXBlEg4KCkVWRVJZX0ZJTEUQARISCg5FVkVSWV9XT1JL",
            "RkxPVxACIisKDUluZGV4RmlsZVR5cGUSCAoEVEVYVBABEgcKA0NTVhACEgcK",
            "A1hNTBADIo8DCg1JbmRleERhdGFUeXBlEhIKDlNDQU5fRkxPV19OQU1FEAES",
            "DAoIREFURVRJTUUQAhIMCghVU0VSTkFNRRADEhEKDUNPTVBVVEVSX05BTUUQ",
            "BBIOCgpNT0RFTF9OQU1FEAUSGAoUU0NBTk5FRF9UT1RBTF9OVU1CRVIQBhIZ",
            "ChVET0NVTUVOVF9UT1RBTF9OVU1CRVIQBxITCg9TQ0FOTklOR19OVU1CRVIQ",
            "CBITCg9ET0NVTUVOVF9OVU1CRVIQCRINCglGSUxFX05BTUUQChINCglGSUxF",
            "X1BBVEgQCxIYChRERUxFVElPTl9QQUdFX05VTUJFUhAMEg8KC0lNQUdFX1dJ",
            "RFRIEA0SEAoMSU1BR0VfSEVJR0hUEA4SFAoQSU1BR0VfUkVTT0xVVElPThAP",
            "EhQKEElNQUdFX0JJVF9OVU1CRVIQEBILCgdCQVJDT0RFEBESEAoMQkFSQ09E",
            "RV9UWVBFEBISDAoIWk9OQUxPQ1IQExILCgdTVFJJTkcxEBQSCwoHU1RSSU5H",
            "MhAVQkMKL2NvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRv",
            "ci5lbGVtZW50QhBJbmRleEZpbGVTZXR0aW5n"));
      // Invoked by the library after it has parsed and linked the descriptor; the order inside is
      // fixed because the message descriptor comes from the root, and the table comes from the
      // message descriptor.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Element_IndexFileSetting__Descriptor = Descriptor.MessageTypes[0];
        // The fourteen names are matched to the message's fields by index, so ShouldSaveIndex
        // pairs with field 0 and String2 with field 13. Adding a field to the descriptor without
        // inserting its name at the same position shifts every later pairing.
        internal__static_Elravo_Common_Descriptor_Element_IndexFileSetting__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.IndexFileSetting, global::Elravo.Common.Descriptor.Element.IndexFileSetting.Builder>(internal__static_Elravo_Common_Descriptor_Element_IndexFileSetting__Descriptor,
                new string[] { "ShouldSaveIndex", "ShouldOverwrite", "FileName", "ShouldUseAdvancedRule", "ShouldUseEnglishCalendar", "FolderPathType", "FolderPath", "OutputSetting", "ShouldOnlyAddFirstPage", "ShouldAddIndexDataName", "FileType", "DataType", "String1", "String2", });
        // A fresh registry is built on every call. The only thing that fills it is
        // RegisterAllExtensions, which adds nothing.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No dependency descriptors are passed, so the descriptor bytes must not import other files.
      // If they did, building the descriptor would fail inside this static constructor.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
}
