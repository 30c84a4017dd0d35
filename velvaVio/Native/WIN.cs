namespace Native
{
    /// <summary>
    /// Windows constants the controls pass in their CreateParams.
    /// </summary>
    public static class WIN
    {
        public enum WS_EX : int
        {
            WS_EX_TRANSPARENT = 0x20
        }
    }
}
