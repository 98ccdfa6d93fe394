/*
 * Numbers all ten fingers from 1 to 10, left little through right little, with None as 0.
 */
namespace QuataNor.Services
{
    public enum enumFinger : int
    {
        None = 0,
        LeftLittle = 1,
        LeftRing = 2,
        LeftMiddle = 3,
        LeftForeFinger = 4,
        LeftThumb = 5,
        RightThumb = 6,
        RightForeFinger = 7,
        RightMiddle = 8,
        RightRing = 9,
        RightLittle = 10
    }
}
