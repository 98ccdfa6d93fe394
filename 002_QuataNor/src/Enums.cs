/// <summary>
/// Numeric codes for transaction log actions and fields, fingerprint templates and their states,
/// user fields, product info, settings, firmware, sessions, enrollment and face checks. Several
/// values carry more than one name. The enums from User_type onward declare no members, so their
/// default is an unnamed 0.
/// </summary>
public enum Transaction_log_action_code
{
  tlac_duress_finger_detected = 0,
  /// <summary>
  /// Same value as the name above, so the two compare equal and Enum.ToString on 0 may return
  /// either name.
  /// </summary>
  Duress_finger_detected = 0,
  Fake_finger_detected = 1,
  Access_granted = 2,
  Biometric_mismatch = 3,
  User_not_in_DB = 5,
  Database_deleted = 23,
  Delete_user = 25,
  Add_user = 36,
}

public enum Transaction_log_DB_fields
{
  date_time = 0,
  action = 1,
  action_status = 2,
  userid_csn = 3,
  first_name = 4,
  name = 5,
}

public enum Biofinger_template_type
{
  /// <summary>
  /// Value 1 has three names, 3 has four, and 4 and 7 have two each; parsing any of these names
  /// gives the same number.
  /// </summary>
  pkmat = 0,
  pkcomp = 1,
  template_morpho_PK_comp = 1,
  Morpho_Comp2 = 1,
  pkcomp_small = 2,
  pk_lite = 3,
  template_morpho_PK_lite = 3,
  Morpho_PkLite = 3,
  Wave = 3,
  f2_pc_pk = 4,
  SafranMorpho = 4,
  pk_wave_system_lite = 5,
  pk_wave_system_v1 = 6,
  template_no_info = 7,
  Morpho_CFV = 7,
}

public enum Biofinger_status
{
  safe = 0,
  bandaged = 1,
  amputated = 2,
}

public enum Biofinger_acquisition_threshold
{
  standard_quality_check = 0,
}

public enum User_DB_fields
{
  Name_utf8 = 0,
  First_name_utf8 = 1,
  Templates = 2,
}

public enum Product_info_type
{
  terminal_packaged_serial_number = 1,
  terminal_packaged_comm_name = 2,
}

public enum Terminal_settings_type
{
  date_time = 0,
}

public enum Generic_firmware_type
{
  terminal_firmware = 0,
}

public enum Distant_session_state
{
  closed = 0,
  opened = 1,
}

public enum Enrollment_type
{
  transfer = 0,
}

public enum User_access_face_auth_rule
{
  Disabled = 0,
  PhotoTaking = 1,
  DetectionOptional = 2,
  DetectionMandatory = 3,
}

public enum User_type
{
}

public enum Picture_interface
{
}

public enum Picture_format
{
}

public enum Terminal_protocol
{
}

public enum Capability
{
}

public enum Biofinger_failure_cause
{
}

public enum Biofinger_consolidation_status
{
}

public enum Terminal_peripherals
{
}
