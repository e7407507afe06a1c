namespace ServoDriverRS232
{
    partial class WaveForm
    {
        private void InitializeComponent()
        {
        }
    }
}
