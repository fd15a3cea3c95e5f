namespace De.Lantavo.Common
{
    public static class LantavoConstants
    {
        /// <summary>
        /// The line feed character as ASCII byte.
        /// </summary>
        public const byte LineFeedInAscii = 0x0A;
    }
}
