/*
 * Names eight fingers and no thumbs; values 1–4 and 7–10 match enumFinger's numbering.
 */
namespace QuataNor.Galvenix.Wave
{
    internal enum FingerType : int
    {
        None = 0,
        LeftPinky = 1,
        LeftRing = 2,
        LeftMiddle = 3,
        LeftIndex = 4,
        RightIndex = 7,
        RightMiddle = 8,
        RightRing = 9,
        RightPinky = 10
    }
}
