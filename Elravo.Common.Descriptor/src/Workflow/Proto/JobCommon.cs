/*
 * Builds the protocol buffers descriptor for the JobCommon message, the one dependency shared by
 * every other job parameter class here. Its only dependency is the FileNameRuleElement descriptor,
 * which its static constructor loads before building. The library then calls back to store the
 * file, its first message type, and an accessor table over nine properties. Because the other job
 * parameter classes read JobCommon.Descriptor while building, this class must always be fully
 * initialized before any of them can finish.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using Elravo.Common.Descriptor.Element;


namespace Elravo.Common.Descriptor.Workflow.Proto {
  /// <summary>
  /// The static class and the JobCommon message class share a short name, so the global::-qualified
  /// Workflow names here always point at the message class.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class JobCommon {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_JobCommon__Descriptor;
    /// <summary>
    /// Maps nine properties. Every other job parameter class refers to the message class named here
    /// through its own JobCommon property.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.JobCommon, global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder> internal__static_Elravo_Common_Descriptor_Workflow_JobCommon__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// When another class's static constructor reads JobCommon.Descriptor, the runtime runs this
    /// constructor to completion first. An exception here therefore also breaks every class that
    /// depends on JobCommon.
    /// </summary>
    static JobCommon() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9Kb2JDb21tb24ucHJvdG8SIFJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLldv",
            "cmtmbG93GhlGaWxlTmFtZVJ1bGVFbGVtZW50LnByb3RvIqUFCglKb2JDb21t",
            "b24SDgoGam9iX2lkGAEgAigJEmsKF3ByZV9leGVfdmFsaWRhdGlvbl9tb2Rl",
            "GAIgASgOMjkuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuV29ya2Zsb3cuSm9i",
            "Q29tbW9uLkludGVyYWN0aXZpdHk6D05PTl9JTlRFUkFDVElWRRJtChlwcmVf",
            "ZXhlX2NvbmZpcm1hdGlvbl9tb2RlGAMgASgOMjkuUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuV29ya2Zsb3cuSm9iQ29tbW9uLkludGVyYWN0aXZpdHk6D05P",
            "Tl9JTlRFUkFDVElWRRJnChNleGVfdmFsaWRhdGlvbl9tb2RlGAQgASgOMjku",
            "Um9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuV29ya2Zsb3cuSm9iQ29tbW9uLklu",
            "dGVyYWN0aXZpdHk6D05PTl9JTlRFUkFDVElWRRJpChVleGVfY29uZmlybWF0",
            "aW9uX21vZGUYBSABKA4yOS5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5Xb3Jr",
            "Zmxvdy5Kb2JDb21tb24uSW50ZXJhY3Rpdml0eToPTk9OX0lOVEVSQUNUSVZF",
            "EiwKHXN1Y2Nlc2l2ZV9pbnB1dF9qb2JfZXhlY3V0aW9uGAYgASgIOgVmYWxz",
            "ZRIMCgR1dWlkGAcgAigJEh4KEHNob3VsZF9vdmVyd3JpdGUYCCABKAg6BHRy",
            "dWUSRQoOZmlsZV9uYW1lX3J1bGUYCSABKAsyLS5Sb2RlbS5Db21tb24uRGVz",
            "Y3JpcHRvci5FbGVtZW50LkZpbGVOYW1lUnVsZSI1Cg1JbnRlcmFjdGl2aXR5",
            "EhMKD05PTl9JTlRFUkFDVElWRRAAEg8KC0lOVEVSQUNUSVZFEAFCPQowY29t",
            "LmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLndvcmtmbG93",
            "QglKb2JDb21tb24="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Workflow_JobCommon__Descriptor = Descriptor.MessageTypes[0];
        // The names run in field order: JobId, PreExeValidationMode, PreExeConfirmationMode,
        // ExeValidationMode, ExeConfirmationMode, SuccesiveInputJobExecution, Uuid,
        // ShouldOverwrite, FileNameRule. The misspelled SuccesiveInputJobExecution must stay as
        // written to match its property.
        internal__static_Elravo_Common_Descriptor_Workflow_JobCommon__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.JobCommon, global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_JobCommon__Descriptor,
                new string[] { "JobId", "PreExeValidationMode", "PreExeConfirmationMode", "ExeValidationMode", "ExeConfirmationMode", "SuccesiveInputJobExecution", "Uuid", "ShouldOverwrite", "FileNameRule", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // FileNameRuleElement is the only dependency, so it is the only other class asked to add
        // to the registry.
        global::Elravo.Common.Descriptor.Element.FileNameRuleElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Passes just the FileNameRuleElement descriptor. That call initializes FileNameRuleElement
      // before the library reads this file's bytes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Element.FileNameRuleElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
    /// <summary>
    /// Has an empty body, so the registries that other classes build get nothing from JobCommon.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}

#endregion Designer generated code
