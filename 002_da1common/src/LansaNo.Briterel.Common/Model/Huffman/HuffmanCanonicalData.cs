/*
 * Pairs a value with its canonical Huffman code, stored one bit per int element. CodeLength is
 * read from the array each time, so it is 0 for the empty array the constructor assigns.
 */
namespace LansaNo.Briterel.Common.Model.Huffman
{
    public class HuffmanCanonicalData
    {
        // 対応
        private int value;
        public int Value
        {
            get { return value; }
            set { this.value = value; }
        }

        // ハフマン符号
        private int[] bitArray;
        public int[] BitArray
        {
            get { return bitArray; }
            set { bitArray = value; }
        }

        // ハフマン符号長
        public int CodeLength
        {
            get { return BitArray.Length; }
        }

        public HuffmanCanonicalData()
        {
            value = 0;
            bitArray = new int[0];
        }
    }
}
