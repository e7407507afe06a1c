namespace ServoDriverRS232
{
    public class InstallerManager
    {
        /// <summary>
        /// Both methods share this one block, so the Request value set just before each Update
        /// decides what that Update does.
        /// </summary>
        EncoderCountClearDataBlock clearDatablock = new EncoderCountClearDataBlock();
        public InstallerManager()
        {

        }
        public bool RequestClearEncoder()
        {
            // Request 1 starts the clear; the result only reports whether Update succeeded.
            clearDatablock.Request = 1;
            if (!clearDatablock.Update())
                return false;
            return true;
        }

        public bool GetClearStatus()
        {
            clearDatablock.Request = 2;
            if (!clearDatablock.Update())
                return false;

            // Returns false both when Update fails and when Status is anything other than 1.
            if (clearDatablock.Status == 1)
                return true;
            return false;
        }
    }
}
