namespace LansaNo.Briterel.Common.Model.Huffman {
    /// <summary>
    /// int配列ユーティリティクラス
    /// </summary>
    public static class IntArrayUtility {
        /// <summary>
        /// 配列の初期化
        /// </summary>
        /// <param name="array">対象配列</param>
        /// <param name="data">設定値</param>
        public static void Fill(int[] array, int data) {

            for (int i = 0; i < array.Length; i++) {

                array[i] = data;
            }
        }
        /// <summary>
        /// 配列の初期化（先頭から指定長まで）
        /// </summary>
        /// <param name="array">対象配列</param>
        /// <param name="length">設定する長さ</param>
        /// <param name="data">設定値</param>
        public static void Fill(int[] array, int length, int data) {

            // length must not exceed the array length.
            for (int i = 0; i < length; i++) {

                array[i] = data;
            }
        }
        /// <summary>
        /// 配列比較
        /// </summary>
        /// <param name="array1">比較対象1</param>
        /// <param name="array2">比較対象2</param>
        /// <param name="length">比較する長さ</param>
        /// <returns>一致の場合は0、不一致の場合は1</returns>
        public static int Compare(int[] array1, int[] array2, int length) {

            for (int i = 0; i < length; i++) {

                // Any mismatch returns 1. The result does not give an ordering.
                if (array1[i] != array2[i]) {

                    return 1;
                }
            }
            return 0;
        }

        //'
        //' 配列の値を右にスライドさせる
        //'
        //' @param src  [in] スライドさせる配列の値
        //' @param shift[in] スライドさせる値
        //' @param fill [in] スライドした場所を埋める値
        //'
        public static void ShiftRight(int[] src, int shift, int fill) {

            if (shift <= 0) {

                return;
            }

            // Copying downward reads each element before it is overwritten. Example: [1,2,3,4]
            // shifted by 1 with fill 0 becomes [0,1,2,3].
            for (int i = src.Length - 1; (i - shift) >= 0; i--) {

                src[i] = src[i - shift];
            }
            for (int i = 0; i < shift; i++) {
                src[i] = fill;
            }
        }
    }
}
