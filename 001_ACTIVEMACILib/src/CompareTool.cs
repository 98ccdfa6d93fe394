/*
 * Compares a card profile in the older COM-facing DESFire form with one in the newer Maci
 * DesfireProfile form. IsEqual first rebuilds the left profile through ToDesfireProfile. That
 * method reads it only through the IMADESFireProfile getters and produces one DesfireApplication
 * holding the master key, the access keys and the files. IsEqual then compares card-level values,
 * the first application and its files field by field. The right profile is only cast, so it must
 * already be an IDesfireProfile. File contents are carried over by the conversion but are never
 * compared.
 */
using System.Linq;
using Morpho.MorphoAccess.Maci;

namespace ACTIVE_MACILib
{
    internal static class CompareTool
    {
        /// <summary>
        /// Returns false at the first difference. It returns true only when both sides have at
        /// least one application and the checked fields of the card, of the first application and
        /// of each file by position all match. Applications after the first are not looked at.
        /// </summary>
        internal static bool IsEqual(IMACardProfile CardProfileL, CardProfile CardProfileR)
        {
            // The left profile is expected to be an IMADESFireProfile; the conversion turns its
            // hex identifier strings into numbers.
            IDesfireProfile profileL = ToDesfireProfile(CardProfileL as IMADESFireProfile);

            IDesfireApplication[] appsL = profileL.GetApplications();

            // Guards the appsL[0] reads below: a profile with no application counts as different
            // from anything.
            if (appsL.Count() == 0)
                return false;

            //get SpecialCommand
            uint SpecialCommandL = profileL.GetSpecialParameters();


            //get CardMasterKeyID
            uint CardMasterKeyIDL = profileL.GetCardMasterKeyId();


            //get CardSettings
            uint CardSettingsL = profileL.GetCardKeySettings();

            //get Application

            //appL 0

            uint applicationIDL = appsL[0].GetApplicationId();
            ContactlessCipherAlgo ApplicationCipherAlgoL = appsL[0].GetCipherAlgo();
            // The access keys are later compared with SequenceEqual, so the same keys in another
            // order count as a difference.
            var accessKeyL = appsL[0].GetAccessKeys();
            uint ApplicationSettingsL = appsL[0].GetApplicationKeySettings();
            var filesL = appsL[0].GetFiles();

            // No conversion is done on this side; the right profile is used as it is.
            IDesfireProfile profileR = CardProfileR as IDesfireProfile;

            IDesfireApplication[] appsR = profileR.GetApplications();

            if (appsR.Count() == 0)
                return false;

            //get SpecialCommand
            uint SpecialCommandR = profileR.GetSpecialParameters();


            //get CardMasterKeyID
            uint CardMasterKeyIDR = profileR.GetCardMasterKeyId();


            //get CardSettings
            uint CardSettingsR = profileR.GetCardKeySettings();

            //get Application

            //appR 0
            var applicationIDR = appsR[0].GetApplicationId();
            ContactlessCipherAlgo ApplicationCipherAlgoR = appsR[0].GetCipherAlgo();
            var accessKeyR = appsR[0].GetAccessKeys();
            uint ApplicationSettingsR = appsR[0].GetApplicationKeySettings();
            var filesR = appsR[0].GetFiles();

            // Card-level check: special parameters, which also set the diversification choice
            // during conversion, the card master key id and the card key settings.
            if (SpecialCommandL != SpecialCommandR
                || CardMasterKeyIDL != CardMasterKeyIDR
                || CardSettingsL != CardSettingsR)
            {
                return false;
            }

            if (applicationIDL != applicationIDR
                || ApplicationCipherAlgoL != ApplicationCipherAlgoR
                || ApplicationSettingsL != ApplicationSettingsR
                || !accessKeyL.SequenceEqual(accessKeyR))
            {
                return false;
            }

            // Files are paired by index, not by identifier, so equal sets listed in a different
            // order give false.
            if (filesR.Count() != filesL.Count())
                return false;

            for (int i = 0; i < filesR.Count(); i++)
            {
                // For each pair, the identifier, the change, read, read-write and write access
                // rights and the communication settings must all match.
                if (filesR[i].GetIdentifier() != filesL[i].GetIdentifier()
                    || filesR[i].GetAccessRights( ContactlessDesfireFileAccessRightType.ContactlessDesfiteFileAccessRightChange)
                    != filesL[i].GetAccessRights(ContactlessDesfireFileAccessRightType.ContactlessDesfiteFileAccessRightChange)
                    || filesR[i].GetAccessRights(ContactlessDesfireFileAccessRightType.ContactlessDesfiteFileAccessRightRead)
                    != filesL[i].GetAccessRights(ContactlessDesfireFileAccessRightType.ContactlessDesfiteFileAccessRightRead)
                    || filesR[i].GetAccessRights(ContactlessDesfireFileAccessRightType.ContactlessDesfiteFileAccessRightReadWrite)
                    != filesL[i].GetAccessRights(ContactlessDesfireFileAccessRightType.ContactlessDesfiteFileAccessRightReadWrite)
                    || filesR[i].GetAccessRights(ContactlessDesfireFileAccessRightType.ContactlessDesfiteFileAccessRightWrite)
                    != filesL[i].GetAccessRights(ContactlessDesfireFileAccessRightType.ContactlessDesfiteFileAccessRightWrite)
                    || filesR[i].GetCommunicationSettings() != filesL[i].GetCommunicationSettings())

                {
                    return false;
                }

            }
            return true;
        }


        //Convert old profile into new profile format
        internal static IDesfireProfile ToDesfireProfile(IMADESFireProfile CardProfile)
        {
            // These locals receive the old profile's out parameters. Identifiers arrive as strings
            // and are parsed with base 16, so an ApplicationID of "F51230" becomes 0xF51230.
            string ApplicationID, ApplicationMasterKeyID, CardMasterKeyID;
            int ApplicationCipherAlgo, ApplicationSettings, SpecialCommand;
            int CardSettings, FileNumber;
            string cryID;
            int commSettings;
            int rights;
            object data;
            // A new profile is built on every call; the source profile is only read.
            IDesfireProfile profile = new DesfireProfile();

            //Get profile
            CardProfile.GetApplicationParameters(out ApplicationID,
                out ApplicationMasterKeyID,
                out ApplicationCipherAlgo, out ApplicationSettings);
            CardProfile.GetCardParameters(out CardMasterKeyID, out CardSettings);
            CardProfile.GetSpecialCommands(out SpecialCommand);

            //Go to application and set settings 
            IDesfireApplication application = new DesfireApplication(
                System.Convert.ToUInt32(ApplicationID, 16));
            application.SetApplicationKeySettings((uint)ApplicationSettings);
            // Code 2 selects ContactlessDesfireCipher3Keys and 4 selects AES; any other code
            // leaves the cipher unset by this method.
            switch (ApplicationCipherAlgo)
            {
                case 2:
                    application.SetCipherAlgo(ContactlessCipherAlgo.ContactlessDesfireCipher3Keys);
                    break;
                case 4:
                    application.SetCipherAlgo(ContactlessCipherAlgo.ContactlessDesfireCipherAES);
                    break;
            }

            //Go to Application and get key master
            application.AddAccessKey(ContactlessDesfireAppKeyNumber.ContactlessDesfireKeyNumberMaster,
                System.Convert.ToUInt32(ApplicationMasterKeyID, 16));

            //Go to Application and get crypto
            int key_count;
            // The application master key was added first. Extra key j then becomes key number
            // ContactlessDesfireKeyNumberCrypto1 + j, so j = 2 gives Crypto1 + 2.
            CardProfile.GetAccessKeyCount(out key_count);
            for (int j = 0; j < key_count; j++)
            {
                string IDCrypto;
                CardProfile.GetAccessKey(j, out IDCrypto);
                application.AddAccessKey(
                    ContactlessDesfireAppKeyNumber.ContactlessDesfireKeyNumberCrypto1 + (j),
                    System.Convert.ToUInt32(IDCrypto, 16));
            }

            //Go to Application and get Files
            CardProfile.GetFileCount(out FileNumber);

            for (int j = 0; j < FileNumber; j++)
            {

                CardProfile.GetFile(j, out cryID, out commSettings, out rights, out data);
                ContactlessDesfireFileSecurity commSettingsFile;
                // Old communication codes map as follows: 0 and 2 to no security, 1 to MAC, and 3
                // or any other value to MAC plus encipherment.
                switch (commSettings)
                {
                    case 0:
                    case 2:
                        commSettingsFile = ContactlessDesfireFileSecurity.ContactlessDesfireFileSecurityNone;
                        break;
                    case 1:
                        commSettingsFile = ContactlessDesfireFileSecurity.ContactlessDesfireFileSecurityMac;
                        break;
                    case 3:
                        commSettingsFile = ContactlessDesfireFileSecurity.ContactlessDesfireFileSecurityMacEncipher;
                        break;
                    default:
                        commSettingsFile = ContactlessDesfireFileSecurity.ContactlessDesfireFileSecurityMacEncipher;
                        break;
                }
                // The rights int packs four 4-bit key numbers. Bits 0-3 go to accessRight, 4-7 to
                // read-write, 8-11 to write and 12-15 to read. For rights = 0x1234 this gives
                // accessRight 4, read-write 3, write 2 and read 1.
                ContactlessDesfireAppKeyNumber accessRight = (ContactlessDesfireAppKeyNumber)(rights & 0x0F);
                ContactlessDesfireAppKeyNumber accessRightReadWrite = (ContactlessDesfireAppKeyNumber)((rights >> 4) & 0x0F);
                ContactlessDesfireAppKeyNumber accessRightWrite = (ContactlessDesfireAppKeyNumber)((rights >> 8) & 0x0F);
                ContactlessDesfireAppKeyNumber accessRightRead = (ContactlessDesfireAppKeyNumber)((rights >> 12) & 0x0F);

                // Data must be a byte array; the cast throws InvalidCastException for any other
                // type.
                var value = new ByteVector((byte[])data);

                // The file identifier is parsed as hex here, so "10" becomes file 16.
                DesfireFile input = new DesfireFile(
                    System.Convert.ToUInt32(cryID, 16),
                    commSettingsFile,
                    accessRightRead,
                    accessRightWrite, 
                    accessRightReadWrite,
                    accessRight, value);
                //Add files
                application.AddFile(input);
            }
            // Bit 0x10 of the special commands chooses key diversification: 0x11 selects
            // application diversification and 0x01 selects none. The whole value is still stored
            // unchanged below.
            if (0 == (SpecialCommand & 0x10))
            {
                profile.SetDiversifyAlgo(ContactlessDiversifyAlgo.ContactlessKeyDiversifyNone);
            }
            else
            {
                profile.SetDiversifyAlgo(ContactlessDiversifyAlgo.ContactlessKeyDiversifyApplication);
            }
            profile.SetSpecialParameters((uint)SpecialCommand);
            profile.SetCardMasterKeyId(System.Convert.ToUInt32(CardMasterKeyID, 16));
            profile.SetCardKeySettings((uint)CardSettings);
            // Exactly one application is added, so appsL[0] in IsEqual is this application.
            profile.AddApplication((DesfireApplication)application);
            return profile;
        }
    }
}
