/*
 * Orders NameCardData items by one named column in a chosen direction, for use wherever a
 * Comparer<NameCardData> is accepted, such as List<T>.Sort. The constructor fixes the column name
 * and direction. Compare first compares the chosen column, and only when that gives zero does it
 * walk a fixed tie-break chain of fields ending with NameCardId, returning at the first
 * difference. The same direction applies to the chosen column and to every tie-break step, so a
 * descending sort also reverses the tie order. Nothing changes after construction, so one instance
 * can be reused across sorts.
 */
namespace LansaNo.Briterel.Common.Entity.Briterel.Comparer {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Deriving from Comparer&lt;T&gt; means Compare is the only member to override, and the base
    /// class also supplies the non-generic IComparer implementation.
    /// </summary>
    public class NameCardDataComparer :Comparer<NameCardData> {
        /// <summary>
        /// Matched case-sensitively against the switch labels in Compare. A name that matches no
        /// label makes the primary step return 0, so the order then comes from the tie-break chain
        /// alone.
        /// </summary>
        private String columnName;
        /// <summary>
        /// Holds only Ascending or Descending, because the constructor rejects None. Compare relies
        /// on this and treats anything other than Ascending as descending in the tie-break steps.
        /// </summary>
        private SortOrder sortOrder;

        /// <summary>
        /// Validates both arguments before storing them, so a bad comparer fails here rather than
        /// in the middle of a sort. Both failures throw a bare ArgumentException with no message or
        /// parameter name.
        /// </summary>
        public NameCardDataComparer(String columnName, SortOrder sortOrder) {
            if(columnName == null) {
                throw new ArgumentException();
            }
            // SortOrder.None is refused because it leaves no direction to apply. An empty-string
            // column name is still accepted and ends up in the default case.
            if(sortOrder == SortOrder.None) {
                throw new ArgumentException();
            }
            this.columnName = columnName;
            this.sortOrder = sortOrder;
        }

        /// <summary>
        /// Returns a negative number when x sorts before y, a positive number when it sorts after,
        /// and zero when every compared field matches. Each step calls the field's own CompareTo,
        /// so any string fields follow string.CompareTo, which is culture-sensitive. If x or y is a
        /// null reference, the first member access throws.
        /// </summary>
        public override int Compare(NameCardData x,NameCardData y) {
            int result;
            // The switch picks the primary field. Most labels are the property's own name, but the
            // three time columns map to differently named properties further down.
            switch(columnName) {
                case "CompanyName":
                    result = x.CompanyName.CompareTo(y.CompanyName);
                    break;
                case "CompanyNameKana":
                    result = x.CompanyNameKana.CompareTo(y.CompanyNameKana);
                    break;
                case "Name":
                    result = x.Name.CompareTo(y.Name);
                    break;
                case "NameKana":
                    result = x.NameKana.CompareTo(y.NameKana);
                    break;
                case "Department":
                    result = x.Department.CompareTo(y.Department);
                    break;
                case "Title":
                    result = x.Title.CompareTo(y.Title);
                    break;
                case "ZipCode1":
                    result = x.ZipCode1.CompareTo(y.ZipCode1);
                    break;
                case "ZipCode2":
                    result = x.ZipCode2.CompareTo(y.ZipCode2);
                    break;
                case "Address1":
                    result = x.Address1.CompareTo(y.Address1);
                    break;
                case "Address2":
                    result = x.Address2.CompareTo(y.Address2);
                    break;
                case "Tel1":
                    result = x.Tel1.CompareTo(y.Tel1);
                    break;
                case "Tel2":
                    result = x.Tel2.CompareTo(y.Tel2);
                    break;
                case "Tel3":
                    result = x.Tel3.CompareTo(y.Tel3);
                    break;
                case "Fax1":
                    result = x.Fax1.CompareTo(y.Fax1);
                    break;
                case "Fax2":
                    result = x.Fax2.CompareTo(y.Fax2);
                    break;
                case "Fax3":
                    result = x.Fax3.CompareTo(y.Fax3);
                    break;
                case "Url1":
                    result = x.Url1.CompareTo(y.Url1);
                    break;
                case "Url2":
                    result = x.Url2.CompareTo(y.Url2);
                    break;
                case "Mail1":
                    result = x.Mail1.CompareTo(y.Mail1);
                    break;
                case "Mail2":
                    result = x.Mail2.CompareTo(y.Mail2);
                    break;
                case "Memo":
                    result = x.Memo.CompareTo(y.Memo);
                    break;
                case "Star":
                    result = x.Star.CompareTo(y.Star);
                    break;
                case "Enabled":
                    result = x.Enabled.CompareTo(y.Enabled);
                    break;
                case "MyCard":
                    result = x.MyCard.CompareTo(y.MyCard);
                    break;
                case "SendTarget":
                    result = x.SendTarget.CompareTo(y.SendTarget);
                    break;
                case "DisplayOrder":
                    result = x.DisplayOrder.CompareTo(y.DisplayOrder);
                    break;
                case "HasBackImage":
                    result = x.HasBackImage.CompareTo(y.HasBackImage);
                    break;
                case "MyListString":
                    result = x.MyListString.CompareTo(y.MyListString);
                    break;
                case "BookmarkString":
                    result = x.BookmarkString.CompareTo(y.BookmarkString);
                    break;
                // The UpdateTime, CreateTime and ContactTime columns compare the Formatted
                // properties rather than a property with the column's name. If those are strings,
                // their order matches time order only when the format puts the largest unit first.
                case "UpdateTime":
                    result = x.FormattedUpdateTime.CompareTo(y.FormattedUpdateTime);
                    break;
                case "CreateTime":
                    result = x.FormattedCreateTime.CompareTo(y.FormattedCreateTime);
                    break;
                // ContactTime reads FormattedContactTime2. Like HasFreeHandMemo and the three
                // Coyote columns, it has no step in the tie-break chain below. NameCardId works
                // the other way: it appears only in the chain and cannot be chosen as a column.
                case "ContactTime":
                    result = x.FormattedContactTime2.CompareTo(y.FormattedContactTime2);
                    break;
                case "HasFreeHandMemo":
                    result = x.HasFreeHandMemo.CompareTo(y.HasFreeHandMemo);
                    break;
                case "CoyoteSubIndexName":
                    result = x.CoyoteSubIndexName.CompareTo(y.CoyoteSubIndexName);
                    break;
                case "CoyoteGroupName":
                    result = x.CoyoteGroupName.CompareTo(y.CoyoteGroupName);
                    break;
                case "CoyoteCreateDateNumberName":
                    result = x.CoyoteCreateDateNumberName.CompareTo(y.CoyoteCreateDateNumberName);
                    break;
                // An unrecognised column name yields 0 here instead of an exception, so the
                // comparer quietly sorts by the tie-break chain alone. For example, "companyname"
                // in lower case lands here.
                default:
                    result = 0;
                    break;
            }
            // A non-zero primary result decides the order at once. Descending flips the sign: for
            // a Title sort where x.Title.CompareTo(y.Title) gives 1, Descending returns -1 and x
            // is placed before y.
            if(result != 0) {
                if(sortOrder == SortOrder.Descending) {
                    result *= -1;
                }
                return result;
            }

            // カンパニー名
            result = x.CompanyName.CompareTo(y.CompanyName);
            // From here on, each step follows one pattern: compare one field, and at the first
            // non-zero result return it, negated unless the order is Ascending. Because the
            // tie-break uses the same direction as the primary column, two cards with equal Title
            // and company names A and B sort A first when ascending but B first when descending.
            // The chosen column is compared again at its place in the chain, where it now gives 0
            // and passes through.
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // カンパニー名カナ
            result = x.CompanyNameKana.CompareTo(y.CompanyNameKana);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 名前
            result = x.Name.CompareTo(y.Name);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 名前カナ
            result = x.NameKana.CompareTo(y.NameKana);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 部署
            result = x.Department.CompareTo(y.Department);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 役職
            result = x.Title.CompareTo(y.Title);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 郵便番号1
            result = x.ZipCode1.CompareTo(y.ZipCode1);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 郵便番号2
            result = x.ZipCode2.CompareTo(y.ZipCode2);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 住所1
            result = x.Address1.CompareTo(y.Address1);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 住所2
            result = x.Address2.CompareTo(y.Address2);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 電話番号1
            result = x.Tel1.CompareTo(y.Tel1);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 電話番号2
            result = x.Tel2.CompareTo(y.Tel2);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 電話番号3
            result = x.Tel3.CompareTo(y.Tel3);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // FAX1
            result = x.Fax1.CompareTo(y.Fax1);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // FAX2
            result = x.Fax2.CompareTo(y.Fax2);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // FAX3
            result = x.Fax3.CompareTo(y.Fax3);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // Url1
            result = x.Url1.CompareTo(y.Url1);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // Url2
            result = x.Url2.CompareTo(y.Url2);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // Mail1
            result = x.Mail1.CompareTo(y.Mail1);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // Mail2
            result = x.Mail2.CompareTo(y.Mail2);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // メモ
            result = x.Memo.CompareTo(y.Memo);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 星
            result = x.Star.CompareTo(y.Star);
            // Star, Enabled, MyCard, SendTarget, DisplayOrder and HasBackImage each use their own
            // CompareTo. For any bool field, false sorts before true in ascending order.
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 有効
            result = x.Enabled.CompareTo(y.Enabled);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // マイカード
            result = x.MyCard.CompareTo(y.MyCard);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 送信対象
            result = x.SendTarget.CompareTo(y.SendTarget);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 表示順
            result = x.DisplayOrder.CompareTo(y.DisplayOrder);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 裏面
            result = x.HasBackImage.CompareTo(y.HasBackImage);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // マイリスト
            result = x.MyListString.CompareTo(y.MyListString);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // ブックマーク
            result = x.BookmarkString.CompareTo(y.BookmarkString);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 更新日時
            result = x.FormattedUpdateTime.CompareTo(y.FormattedUpdateTime);
            // FormattedUpdateTime is compared before FormattedCreateTime. Two cards that tie on
            // every earlier field are therefore ordered by update time, even if their create times
            // would order them the other way.
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 作成日時
            result = x.FormattedCreateTime.CompareTo(y.FormattedCreateTime);
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // 名刺ID
            result = x.NameCardId.CompareTo(y.NameCardId);
            // NameCardId is the last tie-breaker, so two cards give 0 overall only if their
            // NameCardId values also compare equal.
            if(result != 0) {
                if(sortOrder == SortOrder.Ascending) {
                    return result;
                } else {
                    return result * -1;
                }
            }
            // Reached only when every field in the chain matches. An unstable sort such as
            // List<T>.Sort may then leave the two items in either order.
            return 0;
        }
    }
}
