// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.ScanAdvancedFunction (its ScanAdvancedFunctionElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ScanAdvancedFunctionElement {

    /// <summary>
    /// Empty, as no extensions are registered for this file.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Null until the static constructor has run. Accessing this property runs it first, so callers
    /// always get the built descriptor.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Builds a file descriptor that holds no message types, so only the root descriptor is stored.
    /// There is no message descriptor or accessor table to capture.
    /// </summary>
    static ScanAdvancedFunctionElement() {
      // Serialized descriptor kept as base64 text. If it failed to decode or build, this
      // constructor would throw, and every later access to the type would fail with
      // TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiFTY2FuQWR2YW5jZWRGdW5jdGlvbkVsZW1lbnQucHJvdG8SH1JvZGVtLkNv", 
            "bW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQqrQoKFFNjYW5BZHZhbmNlZEZ1bmN0", 
            "aW9uEhgKFEFEVkFOQ0VERlVOQ19VTktOT1dOEAESJQohQURWQU5DRURGVU5D", 
            "X0RPVUJMRUZFRURfREVURUNUSU9OEAISJgoiQURWQU5DRURGVU5DX1NQRUNJ", 
            "RllfRFJPUE9VVF9DT0xPUhADEiUKIUFEVkFOQ0VERlVOQ19DVVNUT01fRFJP", 
            "UE9VVF9DT0xPUhAEEh8KG0FEVkFOQ0VERlVOQ19JTUFHRV9ST1RBVElPThAF", 
            "EhoKFkFEVkFOQ0VERlVOQ19GSUxMX0VER0UQBhIkCiBBRFZBTkNFREZVTkNf", 
            "QVVUT19TSVpFX0RFVEVDVElPThAHEiAKHEFEVkFOQ0VERlVOQ19BREZfQVVU", 
            "T19ERVNLRVcQCBIjCh9BRFZBTkNFREZVTkNfQVVUT19ESVNDQVJEX0JMQU5L", 
            "EAkSIAocQURWQU5DRURGVU5DX0RFVEVDVF9QQUdFX0VORBAKEiUKIUFEVkFO", 
            "Q0VERlVOQ19SRU1PVkVfQkxFRURfVEhST1VHSBALEiYKIkFEVkFOQ0VERlVO", 
            "Q19CQUNLR1JPVU5EX1BST0NFU1NJTkcQDBIbChdBRFZBTkNFREZVTkNfVEhJ", 
            "Q0tfVEVYVBANEiEKHUFEVkFOQ0VERlVOQ19DT01CSU5FX0RPVF9URVhUEA4S", 
            "HQoZQURWQU5DRURGVU5DX0VOSEFOQ0VfRURHRRAPEiAKHEFEVkFOQ0VERlVO", 
            "Q19OT0lTRV9SRURVQ1RJT04QEBIbChdBRFZBTkNFREZVTkNfUVVJVEVfU0NB", 
            "ThAREiEKHUFEVkFOQ0VERlVOQ19BREZfUExBU1RJQ19DQVJEEBISIQodQURW", 
            "QU5DRURGVU5DX0FERl9DQVJSSUVfU0hFRVQQExIgChxBRFZBTkNFREZVTkNf", 
            "Q09NUExFVElPTl8ySU4xEBQSIAocQURWQU5DRURGVU5DX0NPTVBMRVRJT05f", 
            "MVRPMhAVEiEKHUFEVkFOQ0VERlVOQ19BUFBMWV9DT1BZX0NPTE9SEBYSHgoa", 
            "QURWQU5DRURGVU5DX0FVVE9fUk9UQVRJT04QFxIeChpBRFZBTkNFREZVTkNf", 
            "Q09MT1JfUFJPRklMRRAYEiYKIkFEVkFOQ0VERlVOQ19BUFBMWV9MQUJFTENP", 
            "UFlfQ09MT1IQGRIoCiRBRFZBTkNFREZVTkNfQkFSQ09ERV9VVElMSVRZX1NV", 
            "UFBPUlQQGhImCiJBRFZBTkNFREZVTkNfQ0FSRFNMT1RfUExBU1RJQ19DQVJE", 
            "EBsSHQoZQURWQU5DRURGVU5DX0xJTkVfUkVNT1ZBTBAcEiMKH0FEVkFOQ0VE", 
            "RlVOQ19QVU5DSF9IT0xFX1JFTU9WQUwQHRIZChVBRFZBTkNFREZVTkNfRURH", 
            "RV9DVVQQHhIcChhBRFZBTkNFREZVTkNfU0lOR0xFX1NDQU4QHxIgChxBRFZB", 
            "TkNFREZVTkNfQ09OVElOVU9VU19TQ0FOECASGgoWQURWQU5DRURGVU5DX0FV", 
            "VE9fQ1JPUBAhEigKJEFEVkFOQ0VERlVOQ19BREZfNjAwRFBJX1BMQVNUSUNf", 
            "Q0FSRBAiEh4KGkFEVkFOQ0VERlVOQ19NT0lSRV9SRU1PVkFMECMSIAocQURW", 
            "QU5DRURGVU5DX0VMUkFWT19UV09JTk9ORRAkEh0KGUFEVkFOQ0VERlVOQ19N", 
            "T0lSRV9GSUxURVIQJRIfChtBRFZBTkNFREZVTkNfTE9XX1NQRUVEX01PREUQ", 
            "Jg=="));
      // Keeps the root descriptor and returns an empty extension registry. With no message types,
      // there is nothing else to record.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No dependencies are passed, so everything the descriptor describes must be contained in
      // the embedded bytes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
