/*
 * Decodes data compressed with a canonical Huffman code over 257 symbols: values 0–255 are output
 * bytes and 256 marks the end of the stream. ReadHeader turns the first 257 bytes into one entry
 * per symbol, with a zeroed BitArray whose length is that symbol's header byte.
 * AssignCanonicalCodes writes each entry's code into its BitArray, and Decompress matches bits
 * read after the header against those codes. Both methods expect exactly 257 entries ordered by
 * ascending CodeLength, with zero-length symbols first and equal lengths adjacent, which
 * ReadHeader's symbol order does not itself provide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LansaNo.Briterel.Common.Entity;

namespace LansaNo.Briterel.Common.Model.Huffman {
    /// <summary>
    /// ハフマン符号ユーティリティクラス
    /// </summary>
    public static class HuffmanUtility {


        /// <summary>
        /// 正規ハフマン符号生成
        /// </summary>
        /// <param name="canonicalList">正規ハフマンリスト</param>
        public static void AssignCanonicalCodes(List<HuffmanCanonicalData> canonicalList) {

            // ビットマップの最大サイズ
            int maxBits = canonicalList[(canonicalList.Count - 1)].CodeLength;

            // ビットマップ
            int[] bitArray = new int[257];
            // The array is used as a big-endian binary counter, one bit per cell; the rightmost
            // maxBits cells are the current code.
            IntArrayUtility.Fill(bitArray, 0);

            // Codes are assigned from the longest down. For lengths 2,3,3 the last two entries get
            // 000 and 001, then the counter 010 shifts right to 01 for the length-2 entry.
            for (int i = (canonicalList.Count - 1); i >= 0; i--) {

                // 使用リストデータ抽出
                HuffmanCanonicalData code = canonicalList[i];

                if (code.CodeLength == 0) {
                    // Zero-length symbols sit at the front, so the first one met ends assignment
                    // for all the rest.
                    return;
                }

                // ビットシフト
                if (code.CodeLength < maxBits) {
                    // Shifting right by the length difference drops the low bits, then the
                    // rightmost maxBits cells are copied into the entry's BitArray.
                    IntArrayUtility.ShiftRight(bitArray, maxBits - code.CodeLength, 0);
                    maxBits = code.CodeLength;
                }

                // 使用ビット抽出
                Array.Copy(bitArray, (bitArray.Length - maxBits), code.BitArray, 0, maxBits);

                // カウンタインクリメント
                for (int j = (bitArray.Length - 1); j >= 0; j--) {
                    // Adds one with carry from the rightmost cell: 011 becomes 100 as trailing
                    // ones turn to zero and the first zero becomes one.
                    if (bitArray[j] == 0) {
                        bitArray[j] = 1;
                        break;
                    } else {
                        bitArray[j] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// ハフマン圧縮データデコード
        /// </summary>
        /// <param name="canonicalList">正規ハフマンリスト</param>
        /// <param name="compressedData">入力データ</param>
        /// <returns>デコード済データ</returns>
        public static byte[] Decompress(List<HuffmanCanonicalData> canonicalList, byte[] compressedData) {

            // 出力データ初期化
            List<byte> outNotePixels = new List<byte>(0x100000);

            // コード長値番地初期化
            int[] bitLengthArray = new int[257];
            // Entry L will hold the index of the first list entry with code length L; 0x101 means
            // no code has that length.
            IntArrayUtility.Fill(bitLengthArray, 0x101);

            //コード長値（ビット数）番地設定
            int i;
            for (i = 0; i <= 256; i++) {
                // Keeping only smaller indices stores the first position of each length, so
                // lengths 0,0,2,2 store 0 for length 0 and 2 for length 2.
                if (bitLengthArray[canonicalList[i].CodeLength] > i) {
                    bitLengthArray[canonicalList[i].CodeLength] = i;
                }
            }

            // ファイルレイアウトの次から圧縮データ開始のため 257 セット
            int bytePointer = 0x101;

            // bit 単位処理 カウンタ
            int bitCount = 0;

            // ハフマン符号ビット列取得
            int bitPointer = 0;

            // ダミーデータコードが出るまでループ
            bool dmyCodeFound = false;

            // 比較用一時ワーク
            int[] tempCode = new int[257];
            IntArrayUtility.Fill(tempCode, 0);
            // Decoding stops as soon as symbol 256 is matched; otherwise the loop runs until the
            // input is used up.
            while (((bytePointer - 1) < compressedData.Length || bitCount < 8) && dmyCodeFound != true) {

                // 次バイトをセット
                if (bitCount >= 8) {
                    bytePointer++;
                    bitCount = 0;
                }

                // 1 bit 取得
                byte compData = compressedData[bytePointer];
                // Bits are taken most significant first: for the byte 0xA0 (10100000) the first
                // two bits read are 1 and 0.
                tempCode[bitPointer] = (compData >> (7 - bitCount)) & 1;

                // 取得ビット数更新
                bitPointer++;
                bitCount++;

                // ビットレングス分の比較処理開始
                if (bitLengthArray[bitPointer] != 0x101) {

                    // ビットレングスに対応したハフマン符号リストから値一致するものがないか比較処理ループ
                    for (int li = bitLengthArray[bitPointer]; canonicalList[li].CodeLength == bitPointer && li < 257; li++) {

                        //  ハフマン符号一致の場合は、データを出力へ格納して、すべてクリアして抜ける
                        if (IntArrayUtility.Compare(canonicalList[li].BitArray, tempCode, bitPointer) == 0) {
                            // A match resets the bit buffer so the next code starts fresh; symbol
                            // 256 is not written to the output.
                            if (canonicalList[li].Value != 0x100) {
                                // デコードデータ出力
                                outNotePixels.Add((byte)canonicalList[li].Value);
                            } else {
                                // ダミーデータ
                                dmyCodeFound = true;
                            }

                            // 比較用一時ワーク消去
                            IntArrayUtility.Fill(tempCode, bitPointer, 0);

                            // 一致ビットをクリア
                            bitPointer = 0;

                            break;
                        }
                    }
                }
            }
            // The initial list capacity is only a size hint; the output grows as needed.
            return outNotePixels.ToArray();
        }

        /// <summary>
        /// ハフマン圧縮ファイルヘッダ読み込み
        /// </summary>
        /// <param name="compressedData">圧縮データ</param>
        /// <returns>正規ハフマンリスト</returns>
        public static List<HuffmanCanonicalData> ReadHeader(byte[] compressedData) {
            // The 257 header bytes must be followed by at least one data byte.
            if (compressedData.Length <= 257) {
                throw new Exception("ファイルレイアウト不正");
            }
            List<HuffmanCanonicalData> huffmanCanonicalDataList = new List<HuffmanCanonicalData>();

            for (int i = 0; i < 257; i++) {

                byte canonicalData = compressedData[i];   // 値の配列より(257以下)
                HuffmanCanonicalData data = new HuffmanCanonicalData();

                data.Value = i;
                // Each header byte is that symbol's code length, 0 to 255, and sizes the array
                // AssignCanonicalCodes later fills.
                data.BitArray = new int[canonicalData]; //正規ハフマンコード桁数
                IntArrayUtility.Fill(data.BitArray, 0);
                huffmanCanonicalDataList.Add(data);
            }
            return huffmanCanonicalDataList;
        }

        //'
        //' ハフマン木生成（結合子）ノードデータ生成
        //'
        //' @param leftNode    低位ノード
        //' @param rightNode   高位ノード
        //'
        //' @return  ハフマン木生成子ノードデータ
        //'
        private static HuffmanNodeData AllocHuffmanCompositeNode(HuffmanNodeData leftNode, HuffmanNodeData rightNode) {
            HuffmanNodeData nodeData = new HuffmanNodeData();

            // A Value of -1 marks an internal node, as opposed to a symbol leaf.
            nodeData.Value = -1;
            nodeData.Ignore = false;
            nodeData.Count = leftNode.Count + rightNode.Count;
            // Level counts the height of the subtree: joining leaves of level 0 and 2 gives level
            // 3.
            nodeData.Level = Math.Max(leftNode.Level, rightNode.Level) + 1;
            nodeData.Left = leftNode;
            nodeData.Left.Parent = nodeData;
            nodeData.Right = rightNode;
            nodeData.Right.Parent = nodeData;
            nodeData.Parent = null;
            return nodeData;
        }
    }
}
