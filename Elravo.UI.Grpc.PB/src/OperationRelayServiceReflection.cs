/*
 * Builds the protobuf file descriptor for proto/OperationRelayService.proto once. The static
 * constructor decodes the embedded base64 descriptor bytes and links them to the descriptors of
 * the files it imports, and Descriptor exposes the result. The all-null GeneratedClrTypeInfo means
 * no CLR message or enum types are generated from this file.
 */
#pragma warning disable 0612, 1591, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Elravo.UI.Grpc.PB {
/// <summary>Holder for reflection information generated from proto/OperationRelayService.proto</summary>
public static class OperationRelayServiceReflection {

  #region Descriptor
  /// <summary>File descriptor for proto/OperationRelayService.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The runtime runs a static constructor once per type, before the first access to Descriptor, so
  /// no reader can see descriptor unset.
  /// </summary>
  static OperationRelayServiceReflection() {
    // The concatenated pieces form a single base64 string holding the serialized descriptor, so
    // altering any one piece by hand corrupts the whole.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CiFwcm90by9PcGVyYXRpb25SZWxheVNlcnZpY2UucHJvdG8aG2dvb2dsZS9w",
          "cm90b2J1Zi9lbXB0eS5wcm90bxoeZ29vZ2xlL3Byb3RvYnVmL3dyYXBwZXJz",
          "LnByb3RvGhxwcm90by9PcGVyYXRpb25Ub1JlbGF5LnByb3RvGhJwcm90by9E",
          "ZXZpY2UucHJvdG8y+wMKFU9wZXJhdGlvblJlbGF5U2VydmljZRI1CghSZXRy",
          "aWV2ZRIWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRoRLk9wZXJhdGlvblRvUmVs",
          "YXkSTgoYT25SZXNpZGVudFNldHRpbmdDaGFuZ2VkEhouZ29vZ2xlLnByb3Rv",
          "YnVmLkJvb2xWYWx1ZRoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRJMChpPblNj",
          "YW5Ob3RpZnlTZXR0aW5nQ2hhbmdlZBIWLmdvb2dsZS5wcm90b2J1Zi5FbXB0",
          "eRoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRIwCg1PbkRldmljZUFkZGVkEgcu",
          "RGV2aWNlGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EjIKD09uRGV2aWNlRGVs",
          "ZXRlZBIHLkRldmljZRoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRJWCiBPbklz",
          "QWdyZWVSZWNlaXZlT2ZmZXJpbmdzQ2hhbmdlZBIaLmdvb2dsZS5wcm90b2J1",
          "Zi5Cb29sVmFsdWUaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSTwoXT25PZmZl",
          "cmluZ0luZHVjZVN1Y2Nlc3MSHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFs",
          "dWUaFi5nb29nbGUucHJvdG9idWYuRW1wdHlCE6oCEFJvZGVtLlVJLkdycGMu",
          "UEJiBnByb3RvMw=="));
    // Reading each imported file's Descriptor here initializes those reflection classes first, and
    // FromGeneratedCode resolves the type names this file references against them.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] {
          global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor,
          global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor,
          global::Elravo.UI.Grpc.PB.OperationToRelayReflection.Descriptor,
          global::Elravo.UI.Grpc.PB.DeviceReflection.Descriptor,
        },
        new pbr::GeneratedClrTypeInfo(null, null, null));
  }
  #endregion

}
}
#endregion
#pragma warning restore 0612, 1591, 3021, 8981
