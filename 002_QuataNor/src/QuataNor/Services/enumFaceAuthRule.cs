/*
 * Four face-check levels, ordered from Disabled (0) to DetectionMandatory (3).
 */
namespace QuataNor.Services
{
    public enum enumFaceAuthRule : int
    {
        Disabled = 0,
        PhotoTaking = 1,
        DetectionOptional = 2,
        DetectionMandatory = 3
    }
}
