/*
 * Decompresses canonical-Huffman data by first parsing the symbol code-length table from the
 * header of the input. The table is sorted by code length and code words are then assigned from
 * that order. The payload is then decoded with those codes. The sort must come before
 * AssignCanonicalCodes, because canonical code words are given out in code-length order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace LansaNo.Briterel.Common.Model.Huffman
{
    /// <summary>
    /// ハフマン圧縮解凍機能
    /// </summary>
    public class HuffmanDecompressModel
    {
        /// <summary>
        /// 解凍実行
        /// </summary>
        /// <param name="compressedData">圧縮データ</param>
        /// <returns>解凍データ</returns>
        public byte[] Execute(byte[] compressedData)
        {
            // ヘッダを読み込む
            List<HuffmanCanonicalData> huffmanCanonicalDataList = HuffmanUtility.ReadHeader(compressedData);

            // 読み込んだ情報をCodeLen順に並べ替える
            huffmanCanonicalDataList.Sort(new HuffmanCanonicalDataComparer(HuffmanCanonicalDataComparerType.CodeLen));

            // canonical codeで使うCodeWordを決定する
            HuffmanUtility.AssignCanonicalCodes(huffmanCanonicalDataList);

            // 解凍処理
            byte[] decompressedData
                = HuffmanUtility.Decompress(huffmanCanonicalDataList, compressedData);

            // The header and the payload are both read from the same compressedData array.
            return decompressedData;
        }
    }
}
