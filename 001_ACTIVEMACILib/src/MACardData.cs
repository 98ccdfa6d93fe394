/*
 * Holds an ordered list of card profiles for COM clients. Each explicit IMACardData member carries
 * a fixed DispId and forwards to the public method of the same name, so late-bound and early-bound
 * callers reach the same code. Only adding, counting and reading profiles have effect. The ILV
 * request, reply, destroy and error members throw E_NOTIMPL, which callers receive as
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ACTIVE_MACILib
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("3D0392E2-7063-4DB0-A52A-D700BD1D45A5")]
    [ProgId("ACTIVE_MACILib.MACardData")]
    public class MACardData : IMACardData
    {
        /// <summary>
        /// Profiles are kept in insertion order, and GetProfile positions index into this list.
        /// Duplicates are kept, since AddProfile does no lookup.
        /// </summary>
        List<IMACardProfile> m_Profiles;

        public MACardData()
        {
            m_Profiles = new List<IMACardProfile>();
        }

        #region IMACardData Members

        [ComVisible(true), DispId(1)]
        void IMACardData.AddProfile(IMACardProfile Profile)
        {
            AddProfile(Profile);
        }

        [ComVisible(true), DispId(4)]
        void IMACardData.CreateILVRequest(int OperationType, ref object io_ILV, int Timeout)
        {
            CreateILVRequest(OperationType, ref io_ILV, Timeout);
        }

        [ComVisible(true), DispId(5)]
        void IMACardData.DestroyILV(ref object io_ILV)
        {
            DestroyILV(ref io_ILV);
        }

        [ComVisible(true), DispId(7)]
        void IMACardData.GetILVError(out short MAResp)
        {
            GetILVError(out MAResp);
        }

        [ComVisible(true), DispId(2)]
        void IMACardData.GetProfile(int Position, out IMACardProfile Profile)
        {
            GetProfile(Position, out Profile);
        }

        [ComVisible(true), DispId(3)]
        void IMACardData.GetProfileCount(out int Count)
        {
            GetProfileCount(out Count);
        }

        [ComVisible(true), DispId(6)]
        void IMACardData.ProcessILVReply(int OperationType, ref object io_ILVReply)
        {
            ProcessILVReply(OperationType, ref io_ILVReply);
        }

        #endregion

        public void AddProfile(IMACardProfile Profile)
        {
            // A null profile is rejected with ArgumentException, and the list is left unchanged.
            if (Profile == null)
            {
                MACIExceptionFactory.ThrowMACIException(
                    MACIExceptionFactory.E_INVALIDARG);
                return;
            }
            m_Profiles.Add(Profile);
        }

        public void CreateILVRequest(int OperationType, ref object io_ILV,
            int Timeout)
        {
            MACIExceptionFactory.ThrowMACIException(
                MACIExceptionFactory.E_NOTIMPL);
        }

        public void DestroyILV(ref object io_ILV)
        {
            MACIExceptionFactory.ThrowMACIException(
                MACIExceptionFactory.E_NOTIMPL);
        }

        public void GetILVError(out short MAResp)
        {
            // Assigned first because C# requires out parameters to be set and cannot see that the
            // next call always throws.
            MAResp = 0;
            MACIExceptionFactory.ThrowMACIException(
                MACIExceptionFactory.E_NOTIMPL);
        }

        public void GetProfile(int Position, out IMACardProfile Profile)
        {
            // Valid positions run from 0 to Count - 1. With two profiles, 2 or -1 raise
            // ArgumentException before the list is read.
            if (Position < 0 || Position >= m_Profiles.Count)
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG);
            Profile = m_Profiles[Position];
        }

        public void GetProfileCount(out int Count)
        {
            Count = m_Profiles.Count;
        }

        public void ProcessILVReply(int OperationType, ref object io_ILVReply)
        {
            MACIExceptionFactory.ThrowMACIException(
                MACIExceptionFactory.E_NOTIMPL);
        }
    }
}
