/*
 * Static state shared across the enrolment code; with no initializers, each property starts as
 * null, zero or false until something assigns it.
 */
using QuataNor.Services;

namespace QuataNor.Galvenix.Wave
{
    internal static class Global
    {
        public static EnrollmentData EnrollmentData { get; set; }
        public static Service Service { get; set; }
        public static int TimeoutInSecond { get; set; }
        public static Biofinger_acquisition_threshold AcquisitionThreshold { get; set; }
        public static bool QuickEnrolment { get; set; }
    }
}
