/*
 * Orders two name-card records by a caller-chosen subset of their fields, so cards that match on
 * every chosen field compare as 0. The constructor fixes the chosen labels. Compare then walks a
 * fixed sequence of label checks, compares only the fields whose label is present, and returns the
 * first non-zero result. That sequence, not the order of labels in the array, decides which field
 * takes precedence.
 */
using System;
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Entity.Briterel.Comparer
{
    /// <summary>
    /// Derives from the generic Comparer base class, so an instance can be passed wherever an
    /// IComparer of NameCardData is expected, such as a list sort.
    /// </summary>
    public class DuplicateNameCardComparer : System.Collections.Generic.Comparer<NameCardData>
    {
        /// <summary>
        /// Holds the label strings that switch fields on; a label counts only if it exactly equals
        /// one of the labels tested in Compare, because Array.IndexOf uses default string equality.
        /// </summary>
        private string[] itemNames;
        /// <summary>
        /// Keeps the caller's array reference rather than a copy, so later edits to that array
        /// change how this comparer behaves; a null array makes every Compare call throw from
        /// Array.IndexOf.
        /// </summary>
        public DuplicateNameCardComparer(string[] itemNames)
        {
            this.itemNames = itemNames;
        }
        /// <summary>
        /// Example: with labels 氏名 and 会社名 in that order, two cards from different companies are
        /// ordered by CompanyName alone, and Name is consulted only when CompanyName compares
        /// equal. A repeated label has no extra effect, and an empty array makes every pair equal.
        /// </summary>
        public override int Compare(NameCardData x, NameCardData y)
        {
            int result;

            if (Array.IndexOf<string>(itemNames, "会社名") >= 0)
            {
                result = x.CompanyName.CompareTo(y.CompanyName);
                if (result != 0)
                {
                    return result;
                }
            }
            if (Array.IndexOf<string>(itemNames, "会社名読み") >= 0)
            {
                result = x.CompanyNameKana.CompareTo(y.CompanyNameKana);
                if (result != 0)
                {
                    return result;
                }
            }
            if (Array.IndexOf<string>(itemNames, "氏名") >= 0)
            {
                result = x.Name.CompareTo(y.Name);
                if (result != 0)
                {
                    return result;
                }
            }
            if (Array.IndexOf<string>(itemNames, "氏名読み") >= 0)
            {
                result = x.NameKana.CompareTo(y.NameKana);
                if (result != 0)
                {
                    return result;
                }
            }
            if (Array.IndexOf<string>(itemNames, "部署") >= 0)
            {
                result = x.Department.CompareTo(y.Department);
                if (result != 0)
                {
                    return result;
                }
            }
            if (Array.IndexOf<string>(itemNames, "肩書き") >= 0)
            {
                result = x.Title.CompareTo(y.Title);
                if (result != 0)
                {
                    return result;
                }
            }
            // A label that covers a split value compares every part in turn, here ZipCode1 then
            // ZipCode2; the address, telephone, fax, URL and mail labels below follow the same
            // pattern with two or three parts.
            if (Array.IndexOf<string>(itemNames, "郵便番号") >= 0)
            {
                result = x.ZipCode1.CompareTo(y.ZipCode1);
                if (result != 0)
                {
                    return result;
                }
                result = x.ZipCode2.CompareTo(y.ZipCode2);
                if (result != 0)
                {
                    return result;
                }
            }
            if (Array.IndexOf<string>(itemNames, "住所") >= 0)
            {
                result = x.Address1.CompareTo(y.Address1);
                if (result != 0)
                {
                    return result;
                }
                result = x.Address2.CompareTo(y.Address2);
                if (result != 0)
                {
                    return result;
                }
            }
            if (Array.IndexOf<string>(itemNames, "電話番号") >= 0)
            {
                result = x.Tel1.CompareTo(y.Tel1);
                if (result != 0)
                {
                    return result;
                }
                result = x.Tel2.CompareTo(y.Tel2);
                if (result != 0)
                {
                    return result;
                }
                result = x.Tel3.CompareTo(y.Tel3);
                if (result != 0)
                {
                    return result;
                }
            }
            if (Array.IndexOf<string>(itemNames, "FAX番号") >= 0)
            {
                result = x.Fax1.CompareTo(y.Fax1);
                if (result != 0)
                {
                    return result;
                }
                result = x.Fax2.CompareTo(y.Fax2);
                if (result != 0)
                {
                    return result;
                }
                result = x.Fax3.CompareTo(y.Fax3);
                if (result != 0)
                {
                    return result;
                }
            }
            if (Array.IndexOf<string>(itemNames, "URL") >= 0)
            {
                result = x.Url1.CompareTo(y.Url1);
                if (result != 0)
                {
                    return result;
                }
                result = x.Url2.CompareTo(y.Url2);
                if (result != 0)
                {
                    return result;
                }
            }
            if (Array.IndexOf<string>(itemNames, "Eメール") >= 0)
            {
                result = x.Mail1.CompareTo(y.Mail1);
                if (result != 0)
                {
                    return result;
                }
                result = x.Mail2.CompareTo(y.Mail2);
                if (result != 0)
                {
                    return result;
                }
            }
            // Reached when no chosen field differs or no recognised label was given; labels that
            // match none of the checks above are ignored.
            return 0;
        }
    }
}
