namespace QuataNor.Galvenix.Wave
{
    /// <summary>
    /// Stored in the three low bits of WaveTemplate.Info; Safe must be 0.
    /// </summary>
    internal enum FingerStatus : int
    {
        Safe = 0,
        Bandaged = 1,
        Amputated = 2,
        None = 3
    }
}
