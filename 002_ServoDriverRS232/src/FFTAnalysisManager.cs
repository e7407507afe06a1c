/*
 * Fills the 1024-element FftData array with spectrum values from the device, using one reused
 * ReadFftDataDataBlock that is read in segments of at most 25 values. Update moves an index
 * forward, requests the range from i to i+25 cut off at the array end, and copies each reply into
 * place. A failed exchange, an oversized reply or a third zero-status reply returns false and
 * leaves FftData partly overwritten.
 */
using System;
using System.Threading;

namespace ServoDriverRS232
{
    public class FftAnalysisManager
    {
        public const int FftDataLength = 1024;                  //FFT

        public const int FreqMax = 4000;                    //频率最大值，4kHz
        public const int FreqMin = 8;
        public int[] FftData;                               //存放频谱数据的数组

        private ReadFftDataDataBlock rdFft = new ReadFftDataDataBlock();

        //构造函数
        public FftAnalysisManager()
        {
            FftData = new int[FftDataLength];
        }

        public bool Update()     //取得FFT数据
        {
            int i = 0;
            //这里每取一次FFT是25个数
            int iRcvdSgmtLen = 25;
            // Counts zero-status replies over the whole read and is never reset between segments,
            // so the third one anywhere ends the read.
            int trycount = 0;
            while (i < FftDataLength)
            {
                rdFft.DataType = 0;             //读取FFT数据
                rdFft.StartIndex = i;
                rdFft.EndIndex = i + iRcvdSgmtLen;
                // Example: the 41st request starts at 1000, would end at 1025, and is clamped to
                // 1024, so it asks for 24 values. The 40 full segments plus this one cover all
                // 1024 entries.
                if (rdFft.EndIndex > FftDataLength)
                {
                    rdFft.EndIndex = FftDataLength;
                }
                if (!rdFft.Update())
                {
                    return false;
                }
                //FftData FFT数据缓冲区
                if (rdFft.DataStatus == 0)
                {
                    Thread.Sleep(100);
                    trycount++;
                    if (trycount > 2)
                    { return false; }
                }
                else
                {
                    if (rdFft.EndIndex - rdFft.StartIndex > 25)
                    {
                        return false;
                    }
                    //从startIndex开始到EndIndex结束
                    for (int j = rdFft.StartIndex; j < rdFft.EndIndex; j++)
                    { FftData[j] = rdFft.Buffer[j - rdFft.StartIndex]; }

                    // Advances by the span actually copied, so a zero-status reply retries the
                    // same segment.
                    i += rdFft.EndIndex - rdFft.StartIndex;
                }
            }

            return true;
        }
    }
}
