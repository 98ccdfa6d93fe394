/*
 * Two enums: template sets numbered as the site database's values, and user statuses.
 */
namespace CALLAREL_MorphoKit
{
    // Values are the site database's @TemplateSet numbers.
    public enum TemplateSet
    {
        /// <summary>
        /// Zero, so an unset TemplateSet reads as None.
        /// </summary>
        None = 0,
        SigmaSet_1 = 1,
        SigmaSet_2 = 2,
        Wave = 3,
    }

    public enum UserStatus
    {
        AtReader,
        NotAtReader,
        NoAccess,
        InvalidFirstName,
        InvalidSurname,
        InvalidTemplate,
    }
}
