// Stand-in for the Sagem.MorphoKit fingerprint template converter and 1:1 matcher, written from ElroVo's calls.
using System;

namespace Sagem.MorphoKit
{
    public enum TemplateFormat
    {
        TF_ISO_19794_2_2005_MORPHOKIT = 1, PkLite = TF_ISO_19794_2_2005_MORPHOKIT,
        TF_ISO_19794_2_2005_MORPHOKIT_COMPACT2 = 2, Comp2D = TF_ISO_19794_2_2005_MORPHOKIT_COMPACT2,
        TF_MORPHO_CFV_VALID = 3, PkComp = TF_MORPHO_CFV_VALID,
        TF_MORPHO_CFV_PURE = 4, CFV = TF_MORPHO_CFV_PURE,
    }

    public interface IAuthenticator
    {
        int Authenticate(byte[] reference, byte[] candidate);
    }

    public class Converter
    {
        // Output: [format][finger index][source bytes].
        public byte[] Convert(byte[] source, TemplateFormat from, byte fingerIndex, TemplateFormat to)
        {
            if (source == null || source.Length == 0 || !Enum.IsDefined(typeof(TemplateFormat), from) || !Enum.IsDefined(typeof(TemplateFormat), to))
                throw new ArgumentException("Invalid template or format");
            byte[] result = new byte[source.Length + 2];
            result[0] = (byte)to;
            result[1] = fingerIndex;
            Buffer.BlockCopy(source, 0, result, 2, source.Length);
            return result;
        }
    }

    public class Authenticator : IAuthenticator
    {
        // Score 0..10000: share of equal bytes at equal positions; other formats or fingers score 0.
        public int Authenticate(byte[] reference, byte[] candidate)
        {
            if (reference == null || candidate == null || reference.Length < 3 || candidate.Length < 3)
                throw new ArgumentException("Invalid template");
            if (reference[0] != candidate[0] || reference[1] != candidate[1])
                return 0;
            int same = 0;
            for (int i = 2; i < Math.Min(reference.Length, candidate.Length); i++)
                if (reference[i] == candidate[i])
                    same++;
            return (int)(10000L * same / (Math.Max(reference.Length, candidate.Length) - 2));
        }
    }
}
