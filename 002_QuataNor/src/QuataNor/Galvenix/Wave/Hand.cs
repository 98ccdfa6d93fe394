/*
 * Models the eight enrollable fingers as two four-finger hands and keeps two copies of each hand:
 * a setting copy holding the chosen statuses and an enrolled copy that also receives captured
 * templates. EnrollmentData ties these together. BeforeEnrol clears a hand's enrolled copy, and
 * UpdateStatusEnrol copies statuses over from the setting copy. Templates arriving by number are
 * routed to the finger whose FingerType matches, and the Templates property gathers all eight
 * enrolled fingers into one WaveTemplates.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuataNor.Galvenix.Wave
{
    internal class Hand
    {
        public Finger Pinky { get; set; }
        public Finger Ring { get; set; }
        public Finger Middle { get; set; }
        public Finger Index { get; set; }

        /// <summary>
        /// Each finger starts with its default FingerType; the LeftHand and RightHand constructors
        /// run after this one and assign the real types.
        /// </summary>
        public Hand()
        {
            Pinky = new Finger();
            Ring = new Finger();
            Middle = new Finger();
            Index = new Finger();
        }
        public void MakeSafeStatus()
        {
            Pinky.FingerStatus = FingerStatus.Safe;
            Ring.FingerStatus = FingerStatus.Safe;
            Middle.FingerStatus = FingerStatus.Safe;
            Index.FingerStatus = FingerStatus.Safe;
        }
        public void UpdateStatus(Hand hand)
        {
            Pinky.FingerStatus = hand.Pinky.FingerStatus;
            Ring.FingerStatus = hand.Ring.FingerStatus;
            Middle.FingerStatus = hand.Middle.FingerStatus;
            Index.FingerStatus = hand.Index.FingerStatus;

        }

        /// <summary>
        /// False only when no finger is Safe, for example when all four are Bandaged or Amputated.
        /// </summary>
        public bool CanEnrol
        {
            get{
                return (Pinky.FingerStatus == FingerStatus.Safe) || (Ring.FingerStatus == FingerStatus.Safe) || (Middle.FingerStatus == FingerStatus.Safe) || (Index.FingerStatus == FingerStatus.Safe);
            }
        }
        /// <summary>
        /// Needs one finger that is both Safe and holds a template; a template on a finger that is
        /// not Safe does not count.
        /// </summary>
        public bool IsEnrolled
        {
            get
            {
                return ((Pinky.FingerStatus == FingerStatus.Safe) && (Pinky.Template != null))
                    || ((Ring.FingerStatus == FingerStatus.Safe) && (Ring.Template != null))
                    || ((Middle.FingerStatus == FingerStatus.Safe) && (Middle.Template != null))
                    || ((Index.FingerStatus == FingerStatus.Safe) && (Index.Template != null));
            }
        }
        
        public void Clear()
        {
            Pinky.Clear();
            Ring.Clear();
            Middle.Clear();
            Index.Clear();
        }
        /// <summary>
        /// The number is compared with each finger's FingerType cast to int. The first match takes
        /// the template, and a number matching no finger of this hand is ignored.
        /// </summary>
        public void SetTemplate(int iTemplateNumber, byte[] byteTemplate)
        {
            if (iTemplateNumber == (int)Pinky.FingerType) Pinky.SetTemplate(byteTemplate);
            else if (iTemplateNumber == (int)Ring.FingerType) Ring.SetTemplate(byteTemplate);
            else if (iTemplateNumber == (int)Middle.FingerType) Middle.SetTemplate(byteTemplate);
            else if (iTemplateNumber == (int)Index.FingerType) Index.SetTemplate(byteTemplate);
        }
        /// <summary>
        /// Replaces any existing list with exactly four entries in pinky, ring, middle, index
        /// order, regardless of each finger's status.
        /// </summary>
        public void PrepareEnrollmentData(User_DB_record record)
        {
            record.Templates = new List<User_templates>();
            record.Templates.Add(Pinky.User_Templates);
            record.Templates.Add(Ring.User_Templates);
            record.Templates.Add(Middle.User_Templates);
            record.Templates.Add(Index.User_Templates);
        }
    }

    internal class LeftHand : Hand
    {
        public LeftHand()
        {
            Pinky.FingerType = FingerType.LeftPinky;
            Ring.FingerType = FingerType.LeftRing;
            Middle.FingerType = FingerType.LeftMiddle;
            Index.FingerType = FingerType.LeftIndex;
        }
    }

    internal class RightHand : Hand
    {
        public RightHand()
        {
            Pinky.FingerType = FingerType.RightPinky;
            Ring.FingerType = FingerType.RightRing;
            Middle.FingerType = FingerType.RightMiddle;
            Index.FingerType = FingerType.RightIndex;
        }
    }

    internal class EnrollmentData
    {
        /// <summary>
        /// The setting hands carry the statuses that UpdateStatusEnrol copies into the enrolled
        /// hands, which also receive the templates.
        /// </summary>
        public LeftHand LeftHandSetting { get; set; }
        public LeftHand LeftHandEnrolled { get; set; }
        public RightHand RightHandSetting { get; set; }
        public RightHand RightHandEnrolled { get; set; }

        public EnrollmentData()
        {
            LeftHandSetting = new LeftHand();
            LeftHandEnrolled = new LeftHand();
            RightHandSetting = new RightHand();
            RightHandEnrolled = new RightHand();
            // Setting hands start with every finger Safe, while the enrolled hands keep Finger's
            // default status.
            LeftHandSetting.MakeSafeStatus();
            RightHandSetting.MakeSafeStatus();
        }

        public void Clear()
        {
            LeftHandSetting.Clear();
            LeftHandEnrolled.Clear();
            RightHandSetting.Clear();
            RightHandEnrolled.Clear();
            // After clearing, the setting hands are put back to all Safe, matching the
            // constructor's starting state.
            LeftHandSetting.MakeSafeStatus();
            RightHandSetting.MakeSafeStatus();
        }
        public void BeforeEnrolLeftHand()
        {
            LeftHandEnrolled.Clear();
        }
        /// <summary>
        /// Copies only the four statuses from the setting hand; templates already on the enrolled
        /// hand are left untouched.
        /// </summary>
        public void UpdateStatusEnrolLeftHand()
        {
            LeftHandEnrolled.UpdateStatus(LeftHandSetting);
        }

        public void BeforeEnrolRightHand()
        {
            RightHandEnrolled.Clear();
        }
        public void UpdateStatusEnrolRightHand()
        {
            RightHandEnrolled.UpdateStatus(RightHandSetting);
        }

        /// <summary>
        /// The template is offered to both enrolled hands; only a hand with a finger whose
        /// FingerType equals the number stores it.
        /// </summary>
        public void SetTemplate(int iTemplateNumber, byte[] byteTemplate)
        {
            LeftHandEnrolled.SetTemplate(iTemplateNumber, byteTemplate);
            RightHandEnrolled.SetTemplate(iTemplateNumber, byteTemplate);
        }
        /// <summary>
        /// Builds a new WaveTemplates on every read, passing the eight enrolled fingers left hand
        /// first, each from pinky to index.
        /// </summary>
        public WaveTemplates Templates
        {
            get
            {
                var wave_templates = new WaveTemplates();
                wave_templates.SetTemplate(LeftHandEnrolled.Pinky);
                wave_templates.SetTemplate(LeftHandEnrolled.Ring);
                wave_templates.SetTemplate(LeftHandEnrolled.Middle);
                wave_templates.SetTemplate(LeftHandEnrolled.Index);
                wave_templates.SetTemplate(RightHandEnrolled.Pinky);
                wave_templates.SetTemplate(RightHandEnrolled.Ring);
                wave_templates.SetTemplate(RightHandEnrolled.Middle);
                wave_templates.SetTemplate(RightHandEnrolled.Index);
                return wave_templates;
            }
        }
    }
}
