/*
 * Holds a device status reply as a Protocol Buffers message with nine fields (seven strings and
 * two 32-bit integers), and implements its binary encoding, decoding, cloning, merging and value
 * equality. Writing goes from WriteTo into InternalWriteTo, which emits each non-default field in
 * field-number order. Parsing goes from MergeFrom or Parser into InternalMergeFrom, which routes
 * each tag to a property setter. Tags the schema does not know are kept in _unknownFields, so they
 * survive a read and rewrite. CalculateSize has to agree byte for byte with what InternalWriteTo
 * emits.
 */
#pragma warning disable 0612, 1591, 8981, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Elravo.UI.Grpc.PB {
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class DeviceStatusResult : pb::IMessage<DeviceStatusResult>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared, stateless parser whose factory hands back a fresh empty message for each parse, so
  /// input is merged onto default values.
  /// </summary>
  private static readonly pb::MessageParser<DeviceStatusResult> _parser = new pb::MessageParser<DeviceStatusResult>(() => new DeviceStatusResult());
  /// <summary>
  /// Stays null until a parse meets an unrecognized tag or a merge brings unknown fields in, and
  /// every reader of it checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<DeviceStatusResult> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 picks the first message type declared in the file descriptor that
    // DeviceStatusResultReflection builds.
    get { return global::Elravo.UI.Grpc.PB.DeviceStatusResultReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public DeviceStatusResult() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public DeviceStatusResult(DeviceStatusResult other) : this() {
    // Strings are immutable in .NET, so sharing the references still yields an independent copy;
    // only the unknown-field set needs its own Clone.
    modelname_ = other.modelname_;
    deviceaddress_ = other.deviceaddress_;
    serialNumber_ = other.serialNumber_;
    statusInformationXML_ = other.statusInformationXML_;
    statusMessage_ = other.statusMessage_;
    statusCode_ = other.statusCode_;
    typeId_ = other.typeId_;
    typeStrData_ = other.typeStrData_;
    additionalMessage_ = other.additionalMessage_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public DeviceStatusResult Clone() {
    // Changing the returned copy never affects this instance, as the copy constructor shows.
    return new DeviceStatusResult(this);
  }

  /// <summary>Field number for the "modelname" field.</summary>
  public const int ModelnameFieldNumber = 1;
  private string modelname_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Modelname {
    get { return modelname_; }
    set {
      // Rejecting null keeps every string field non-null, since they also start as empty strings,
      // which lets Equals, GetHashCode, serialization and merging read Length without null checks;
      // the other string setters keep the same rule.
      modelname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "deviceaddress" field.</summary>
  public const int DeviceaddressFieldNumber = 2;
  private string deviceaddress_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Deviceaddress {
    get { return deviceaddress_; }
    set {
      deviceaddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "serialNumber" field.</summary>
  public const int SerialNumberFieldNumber = 3;
  private string serialNumber_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string SerialNumber {
    get { return serialNumber_; }
    set {
      serialNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "statusInformationXML" field.</summary>
  public const int StatusInformationXMLFieldNumber = 4;
  private string statusInformationXML_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string StatusInformationXML {
    get { return statusInformationXML_; }
    set {
      statusInformationXML_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "statusMessage" field.</summary>
  public const int StatusMessageFieldNumber = 5;
  private string statusMessage_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string StatusMessage {
    get { return statusMessage_; }
    set {
      statusMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "statusCode" field.</summary>
  public const int StatusCodeFieldNumber = 6;
  /// <summary>
  /// Defaults to 0, and 0 counts as unset: it is neither hashed, written nor merged.
  /// </summary>
  private int statusCode_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int StatusCode {
    get { return statusCode_; }
    set {
      statusCode_ = value;
    }
  }

  /// <summary>Field number for the "typeId" field.</summary>
  public const int TypeIdFieldNumber = 7;
  private int typeId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int TypeId {
    get { return typeId_; }
    set {
      typeId_ = value;
    }
  }

  /// <summary>Field number for the "typeStrData" field.</summary>
  public const int TypeStrDataFieldNumber = 8;
  private string typeStrData_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string TypeStrData {
    get { return typeStrData_; }
    set {
      typeStrData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "additionalMessage" field.</summary>
  public const int AdditionalMessageFieldNumber = 9;
  private string additionalMessage_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string AdditionalMessage {
    get { return additionalMessage_; }
    set {
      additionalMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // An argument of any other type becomes null through the as cast and so compares unequal.
    return Equals(other as DeviceStatusResult);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(DeviceStatusResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // String != is an ordinal comparison, so values differing only in letter case make the
    // messages unequal.
    if (Modelname != other.Modelname) return false;
    if (Deviceaddress != other.Deviceaddress) return false;
    if (SerialNumber != other.SerialNumber) return false;
    if (StatusInformationXML != other.StatusInformationXML) return false;
    if (StatusMessage != other.StatusMessage) return false;
    if (StatusCode != other.StatusCode) return false;
    if (TypeId != other.TypeId) return false;
    if (TypeStrData != other.TypeStrData) return false;
    if (AdditionalMessage != other.AdditionalMessage) return false;
    // Compared last, so two messages that differ only in unrecognized data are still unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-default fields, so messages that are equal under Equals
    // always produce the same hash.
    int hash = 1;
    if (Modelname.Length != 0) hash ^= Modelname.GetHashCode();
    if (Deviceaddress.Length != 0) hash ^= Deviceaddress.GetHashCode();
    if (SerialNumber.Length != 0) hash ^= SerialNumber.GetHashCode();
    if (StatusInformationXML.Length != 0) hash ^= StatusInformationXML.GetHashCode();
    if (StatusMessage.Length != 0) hash ^= StatusMessage.GetHashCode();
    if (StatusCode != 0) hash ^= StatusCode.GetHashCode();
    if (TypeId != 0) hash ^= TypeId.GetHashCode();
    if (TypeStrData.Length != 0) hash ^= TypeStrData.GetHashCode();
    if (AdditionalMessage.Length != 0) hash ^= AdditionalMessage.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON text for logging and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands the stream to the library, which calls InternalWriteTo below with a write context.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // A field at its default is omitted, so an all-default message with no unknown fields encodes
    // to zero bytes.
    if (Modelname.Length != 0) {
      // A tag is the field number shifted left 3 bits, OR the wire type; Modelname is field 1 with
      // wire type 2 (length-delimited), giving 1*8+2 = 10, and the other string fields follow suit
      // as 18, 26, 34, 42, 66 and 74.
      output.WriteRawTag(10);
      output.WriteString(Modelname);
    }
    if (Deviceaddress.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Deviceaddress);
    }
    if (SerialNumber.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(SerialNumber);
    }
    if (StatusInformationXML.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(StatusInformationXML);
    }
    if (StatusMessage.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(StatusMessage);
    }
    if (StatusCode != 0) {
      // Field 6 with wire type 0 (varint) gives 6*8+0 = 48; TypeId likewise gets 7*8 = 56.
      output.WriteRawTag(48);
      output.WriteInt32(StatusCode);
    }
    if (TypeId != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(TypeId);
    }
    if (TypeStrData.Length != 0) {
      output.WriteRawTag(66);
      output.WriteString(TypeStrData);
    }
    if (AdditionalMessage.Length != 0) {
      output.WriteRawTag(74);
      output.WriteString(AdditionalMessage);
    }
    if (_unknownFields != null) {
      // Unknown fields are written after every known field, reproducing whatever a parse kept.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Modelname.Length != 0) {
      // The leading 1 is the tag byte, because every field number here is below 16 and so its tag
      // fits in one varint byte; ComputeStringSize adds the length prefix and the UTF-8 bytes, so
      // "abc" costs 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Modelname);
    }
    if (Deviceaddress.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Deviceaddress);
    }
    if (SerialNumber.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SerialNumber);
    }
    if (StatusInformationXML.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(StatusInformationXML);
    }
    if (StatusMessage.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(StatusMessage);
    }
    if (StatusCode != 0) {
      // Negative values are sign-extended to 64 bits, so StatusCode = -1 needs 10 varint bytes and
      // adds 11 here, while 5 adds only 2.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(StatusCode);
    }
    if (TypeId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TypeId);
    }
    if (TypeStrData.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TypeStrData);
    }
    if (AdditionalMessage.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AdditionalMessage);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(DeviceStatusResult other) {
    // Merging from null does nothing rather than throwing.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so a merge can never reset a field to "" or 0; clearing
    // one means setting the property directly.
    if (other.Modelname.Length != 0) {
      Modelname = other.Modelname;
    }
    if (other.Deviceaddress.Length != 0) {
      Deviceaddress = other.Deviceaddress;
    }
    if (other.SerialNumber.Length != 0) {
      SerialNumber = other.SerialNumber;
    }
    if (other.StatusInformationXML.Length != 0) {
      StatusInformationXML = other.StatusInformationXML;
    }
    if (other.StatusMessage.Length != 0) {
      StatusMessage = other.StatusMessage;
    }
    if (other.StatusCode != 0) {
      StatusCode = other.StatusCode;
    }
    if (other.TypeId != 0) {
      TypeId = other.TypeId;
    }
    if (other.TypeStrData.Length != 0) {
      TypeStrData = other.TypeStrData;
    }
    if (other.AdditionalMessage.Length != 0) {
      AdditionalMessage = other.AdditionalMessage;
    }
    // Combines both unknown-field sets rather than replacing one, so unrecognized data from both
    // messages is kept.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads to the end of the input and merges onto the current values, so on an already populated
    // message it overlays rather than replaces.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop; a field number seen twice is
    // simply assigned again, so its last occurrence wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed, including a known field number arriving with a different wire
          // type, is kept as an unknown field instead of being rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          Modelname = input.ReadString();
          break;
        }
        case 18: {
          Deviceaddress = input.ReadString();
          break;
        }
        case 26: {
          SerialNumber = input.ReadString();
          break;
        }
        case 34: {
          StatusInformationXML = input.ReadString();
          break;
        }
        case 42: {
          StatusMessage = input.ReadString();
          break;
        }
        case 48: {
          // ReadInt32 reads a varint and keeps its low 32 bits, which matches the sign-extended
          // form that WriteInt32 produces.
          StatusCode = input.ReadInt32();
          break;
        }
        case 56: {
          TypeId = input.ReadInt32();
          break;
        }
        case 66: {
          TypeStrData = input.ReadString();
          break;
        }
        case 74: {
          AdditionalMessage = input.ReadString();
          break;
        }
      }
    }
  }

}
#endregion
}
#endregion

#pragma warning restore 0612, 1591, 8981, 3021
