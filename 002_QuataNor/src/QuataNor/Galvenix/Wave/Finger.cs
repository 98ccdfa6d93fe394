/*
 * Holds one finger's type, status and copied template bytes, and builds a User_templates record
 * from them. FingerStatus must be set to Safe before SetTemplate is called, or the template is
 * dropped.
 */
using System;
using QuataNor.Services;

namespace QuataNor.Galvenix.Wave
{
	/// <summary>
	/// Holds one finger's capture. A finger whose status is not Safe never keeps a template.
	/// </summary>
	class Finger
	{
		public FingerType FingerType { get; set; }

		public FingerStatus FingerStatus { get; set; }

		public byte[] Template { get; set; }

		public Finger()
		{
			this.Clear(); 
		}
		/// <summary>
		/// Resets the status and template but leaves FingerType unchanged.
		/// </summary>
		public void Clear()
		{
			this.Template = null;
			this.FingerStatus = FingerStatus.None;
		}
		public void SetTemplate(byte[] byteTemplate)
		{
			if (this.FingerStatus != FingerStatus.Safe)
			{ this.Template = null; return; }

			if (byteTemplate == null || byteTemplate.Length == 0)
			{
				this.Template = null;
				return;
			}

			// Stores a copy, so later changes to the caller's array do not reach this finger.
			this.Template = new byte[byteTemplate.Length];
			Buffer.BlockCopy(byteTemplate, 0, this.Template, 0, byteTemplate.Length);
		}

		public User_templates User_Templates
		{
			get
			{
				User_templates bfUserTemplate = new User_templates();
				bfUserTemplate.Template_type = (Service._bWaveEnrolmentPkLite == true) ? Biofinger_template_type.pkcomp_small : Biofinger_template_type.pkcomp;
				// Template_number is the enum's numeric value cast to sbyte, and Template_data is
				// a fresh 2048-byte buffer.
				bfUserTemplate.Template_number = (sbyte)this.FingerType;
				bfUserTemplate.Template_data = new byte[2048];
				// Safe maps to safe, Bandaged to bandaged, and every other status to amputated.
				if (this.FingerStatus == FingerStatus.Safe)
				{
					bfUserTemplate.Finger_status = Biofinger_status.safe;
				}
				else if (this.FingerStatus == FingerStatus.Bandaged)
				{
					bfUserTemplate.Finger_status = Biofinger_status.bandaged;
				}
				else
				{
					bfUserTemplate.Finger_status = Biofinger_status.amputated;
				}
				return bfUserTemplate;
			}
		}
	}
}
