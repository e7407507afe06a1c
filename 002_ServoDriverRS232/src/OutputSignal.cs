namespace ServoDriverRS232
{
    /// <summary>
    /// An output pin signal; ALogical true means A connection (bit 7 clear), false B connection.
    /// </summary>
    public class OutputSignal : IoSignal
    {
        public bool ALogical;

        /// <summary>
        /// The code with bit 7 set for a B connection, e.g. code 5 with B connection gives 0x85.
        /// </summary>
        public int SigValue
        {
            get
            {
                return ALogical ? OrgValue : (OrgValue | 0x80);
            }
        }

        /// <summary>
        /// MemberwiseClone copies the fields, but Sign and Name are still shared references to the
        /// same strings.
        /// </summary>
        public OutputSignal ShallowCopy()
        {
            return (OutputSignal)MemberwiseClone();
        }
    }
}
