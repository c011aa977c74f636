/*
 * Orders name cards for the company-reading grouping. Cards sort first by consonant group, with
 * Latin letter groups moved after kana groups. Ties then fall to the seion reading, company name,
 * person's name reading, name and finally the card id.
 */
using System;
using System.Collections.Generic;
namespace LansaNo.Briterel.Common.Entity.Briterel.Comparer
{
    /// <summary>
    /// 会社名かなの比較クラス
    /// </summary>
    public class CompanyNameKanaComparer : Comparer<NameCardData>
    {
        /// <summary>
        /// X < Y ならば負の数、X = Y ならば 0、X > Y ならば正の数を返す。
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public override int Compare(NameCardData x, NameCardData y)
        {
            // Both consonant strings are indexed at [0] below whenever they differ, so they must
            // be non-empty, and a null key on x throws before any comparison.
            var c = x.CompanyNameKanaConsonant.CompareTo(y.CompanyNameKanaConsonant);
            // Example: x with consonant "A" and y with "か" returns 1 whatever CompareTo gave,
            // placing the Latin group after the kana one.
            if (c != 0)
            {
                // 英字の子音をかなの後ろに並べる
                // これがないと子音がA～Z～あ～わの順に並ぶ
                if (('A' <= x.CompanyNameKanaConsonant[0]) && (x.CompanyNameKanaConsonant[0] <= 'Z') &&
                    ('\u3042' <= y.CompanyNameKanaConsonant[0]) && (y.CompanyNameKanaConsonant[0] <= '\u308F'))
                {
                    // xがA～Z、yがあ～わならxを後ろに並びかえ
                    return 1;
                }
                else if (('A' <= y.CompanyNameKanaConsonant[0]) && (y.CompanyNameKanaConsonant[0] <= 'Z') &&
                        ('\u3042' <= x.CompanyNameKanaConsonant[0]) && (x.CompanyNameKanaConsonant[0] <= '\u308F'))
                {
                    // yがA～Z、xがあ～わならyを後ろに並びかえ
                    return -1;
                }
                // This is reached when both consonants are Latin, both are kana from あ to わ, or
                // either starts outside those two ranges.
                return c;
            }

            c = x.CompanyNameKanaSeion.CompareTo(y.CompanyNameKanaSeion);
            if (c != 0) { return c; }

            c = x.CompanyName.CompareTo(y.CompanyName);
            if (c != 0) { return c; }

            c = x.NameKana.CompareTo(y.NameKana);
            if (c != 0) { return c; }

            c = x.Name.CompareTo(y.Name);
            if (c != 0) { return c; }

            // The card id is the last tie-breaker, so the method returns 0 only when every one of
            // the six keys compares equal.
            c = x.NameCardId.CompareTo(y.NameCardId);
            if (c != 0) { return c; }

            return 0;
        }
    }
}
