/*
 * Defines a Thrift-serializable access rule made of two required nested checks (trigger and
 * control), an optional reference check and an optional bio-substitution flag. Read pulls fields
 * off a TProtocol in any order and, once the struct ends, rejects input missing either required
 * field. Write emits the required fields unconditionally and the optional ones only when their
 * __isset flag is set. ToString uses the same rule as Write to decide which optional fields
 * appear.
 */
using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class User_access_rule : TBase
{
  /// <summary>
  /// Backing fields for the two optional members. Their property setters also raise the matching
  /// __isset flag.
  /// </summary>
  private User_rule_reference_check _reference_check;
  private bool _allow_bio_substitution;

  /// <summary>
  /// Required field 1 has no isset flag. Read tracks its presence with a local flag, and Write
  /// relies on a null check.
  /// </summary>
  public User_rule_trigger_check Trigger_check { get; set; }

  public User_rule_reference_check Reference_check
  {
    get
    {
      return _reference_check;
    }
    set
    {
      __isset.reference_check = true;
      this._reference_check = value;
    }
  }

  public User_rule_control_check Control_check { get; set; }

  public bool Allow_bio_substitution
  {
    get
    {
      return _allow_bio_substitution;
    }
    set
    {
      __isset.allow_bio_substitution = true;
      this._allow_bio_substitution = value;
    }
  }


  /// <summary>
  /// Only the property setters set these flags to true, and nothing here clears them. Assigning
  /// null to Reference_check therefore leaves its flag on, and Write skips the field only because
  /// of its null test.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset
  {
    public bool reference_check;
    public bool allow_bio_substitution;
  }

  public User_access_rule()
  {
  }

  public User_access_rule(User_rule_trigger_check trigger_check, User_rule_control_check control_check) : this()
  {
    this.Trigger_check = trigger_check;
    this.Control_check = control_check;
  }

  public void Read(TProtocol iprot)
  {
    // The depth is raised before nested structs are read and lowered in finally, so the protocol's
    // count is restored even when reading throws.
    iprot.IncrementRecursionDepth();
    try
    {
      bool isset_trigger_check = false;
      bool isset_control_check = false;
      TField field;
      iprot.ReadStructBegin();
      // Fields may arrive in any order until the Stop marker. Unknown IDs and wrong wire types are
      // skipped rather than rejected, and a repeated ID replaces the earlier value with a fresh
      // instance.
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Struct)
            {
              Trigger_check = new User_rule_trigger_check();
              Trigger_check.Read(iprot);
              isset_trigger_check = true;
            }
            else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct)
            {
              Reference_check = new User_rule_reference_check();
              Reference_check.Read(iprot);
            }
            else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct)
            {
              Control_check = new User_rule_control_check();
              Control_check.Read(iprot);
              isset_control_check = true;
            }
            else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              // Assigning through the property sets the isset flag. A false read from the wire is
              // therefore written back out by Write, while an absent field 4 stays unset and is
              // omitted.
              Allow_bio_substitution = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run after ReadStructEnd, so the whole struct is consumed before a missing
      // required field raises INVALID_DATA.
      if (!isset_trigger_check)
        throw new TProtocolException(TProtocolException.INVALID_DATA, "required field Trigger_check not set");
      if (!isset_control_check)
        throw new TProtocolException(TProtocolException.INVALID_DATA, "required field Control_check not set");
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("User_access_rule");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // This check runs after WriteStructBegin, so anything already sent to oprot stays written
      // when it throws.
      if (Trigger_check == null)
        throw new TProtocolException(TProtocolException.INVALID_DATA, "required field Trigger_check not set");
      field.Name = "trigger_check";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Trigger_check.Write(oprot);
      oprot.WriteFieldEnd();
      // The optional struct is written only when it is both non-null and flagged as set.
      if (Reference_check != null && __isset.reference_check)
      {
        field.Name = "reference_check";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Reference_check.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Control_check == null)
        throw new TProtocolException(TProtocolException.INVALID_DATA, "required field Control_check not set");
      field.Name = "control_check";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Control_check.Write(oprot);
      oprot.WriteFieldEnd();
      // The bool is emitted whenever its flag is set, whatever its value.
      if (__isset.allow_bio_substitution) { 
        field.Name = "allow_bio_substitution";
        field.Type = TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Allow_bio_substitution);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

  public override string ToString()
  {
    StringBuilder __sb = new StringBuilder("User_access_rule(");
    __sb.Append(", Trigger_check: ");
    __sb.Append(Trigger_check == null ? "<null>" : Trigger_check.ToString());
    // Uses the same condition as Write, so the string lists exactly the optional fields that would
    // be serialized.
    if (Reference_check != null && __isset.reference_check)
    {
      __sb.Append(", Reference_check: ");
      __sb.Append(Reference_check == null ? "<null>" : Reference_check.ToString());
    }
    __sb.Append(", Control_check: ");
    __sb.Append(Control_check == null ? "<null>" : Control_check.ToString());
    if (__isset.allow_bio_substitution)
    {
      __sb.Append(", Allow_bio_substitution: ");
      __sb.Append(Allow_bio_substitution);
    }
    __sb.Append(")");
    return __sb.ToString();
  }
}
