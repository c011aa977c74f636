/*
 * Orders name cards for the person-name-reading grouping. Cards sort first by consonant group,
 * with Latin letter groups placed after kana groups from あ to ん. Ties then fall to the seion
 * reading, the name and finally the card id.
 */
using System;
using System.Collections.Generic;
namespace LansaNo.Briterel.Common.Entity.Briterel.Comparer
{
#region 氏名かなの比較クラス

    /// <summary>
    /// 氏名かなの比較クラス
    /// </summary>
    public class NameKanaComparer : Comparer<NameCardData>
    {
        /// <summary>
        /// X < Y ならば負の数、X = Y ならば 0、X > Y ならば正の数を返す。
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public override int Compare(NameCardData x, NameCardData y)
        {
            // Both consonant strings are indexed at [0] whenever they differ, so they must be
            // non-empty, and a null key on x throws.
            var c = x.NameKanaConsonant.CompareTo(y.NameKanaConsonant);
            // Example: x with consonant "B" and y with "ん" returns 1, since this range runs up to
            // ん.
            if (c != 0)
            {
                // 英字の子音をかなの後ろに並べる
                // これがないと子音がA～Z～あ～んの順に並ぶ
                if (('A' <= x.NameKanaConsonant[0]) && (x.NameKanaConsonant[0] <= 'Z') &&
                    ('\u3042' <= y.NameKanaConsonant[0]) && (y.NameKanaConsonant[0] <= '\u3093'))
                {
                    // xがA～Z、yがあ～んならxを後ろに並びかえ
                    return 1;
                }
                else if (('A' <= y.NameKanaConsonant[0]) && (y.NameKanaConsonant[0] <= 'Z') &&
                        ('\u3042' <= x.NameKanaConsonant[0]) && (x.NameKanaConsonant[0] <= '\u3093'))
                {
                    // yがA～Z、xがあ～んならyを後ろに並びかえ
                    return -1;
                }
                // This is reached when both consonants are Latin, both are kana, or either falls
                // outside those ranges.
                return c;
            }

            c = x.NameKanaSeion.CompareTo(y.NameKanaSeion);
            if (c != 0) { return c; }

            c = x.Name.CompareTo(y.Name);
            if (c != 0) { return c; }

            // The card id breaks the remaining ties, so the method returns 0 only when every key
            // matches.
            c = x.NameCardId.CompareTo(y.NameCardId);
            if (c != 0) { return c; }

            return 0;
        }
    }
	
	#endregion
}
