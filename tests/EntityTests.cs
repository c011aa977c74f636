using System.Collections.Generic;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Briterel.Comparer;
using LansaNo.Briterel.Common.Entity.Coyote;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>名刺の並び順とコヨーテのインデックス（A3 分類表示、A5 重複、A6 コヨーテへの取り込み）</summary>
    public class EntityTests
    {
        private static NameCardData Card(string consonant, string seion, string id)
        {
            return new NameCardData { CompanyNameKanaConsonant = consonant, CompanyNameKanaSeion = seion, NameCardId = id };
        }

        [Fact]
        public void CompanyKanaOrderPutsAlphabetAfterKana()
        {
            // Expected order is 3, 4, 2, 1. Kana sorts by consonant row first, then by seion
            // within a row (かいしゃ before かぶしき), and the alphabet entry comes last.
            var list = new List<NameCardData> { Card("A", "ABC", "1"), Card("か", "かぶしき", "2"), Card("あ", "あい", "3"), Card("か", "かいしゃ", "4") };
            list.Sort(new CompanyNameKanaComparer());
            Assert.Equal(new[] { "3", "4", "2", "1" }, list.ConvertAll(c => c.NameCardId).ToArray());
        }

        [Fact]
        public void DuplicateComparesOnlyChosenItems()
        {
            // Only company name and name are compared, so the differing Tel1 values still give 0.
            var comparer = new DuplicateNameCardComparer(new[] { "会社名", "氏名" });
            var a = new NameCardData { CompanyName = "ABC商事", Name = "山田", Tel1 = "03-1111" };
            Assert.Equal(0, comparer.Compare(a, new NameCardData { CompanyName = "ABC商事", Name = "山田", Tel1 = "06-2222" }));
            Assert.NotEqual(0, comparer.Compare(a, new NameCardData { CompanyName = "ABC商事", Name = "田中" }));
        }

        [Fact]
        public void CoyoteSubIndexBelongsToItsRow()
        {
            var method = new CoyoteImportMethodData();
            // Setting SubIndex moves RowIndex to the row that holds it. Setting RowIndex resets
            // SubIndex to that row's first character.
            method.SubIndex = NameCardData.CoyoteSubIndexNames.IndexOf('き');
            Assert.Equal(NameCardData.CoyoteRowNames.IndexOf('か'), method.RowIndex);

            method.RowIndex = NameCardData.CoyoteRowNames.IndexOf('や');
            Assert.Equal(NameCardData.CoyoteSubIndexNames.IndexOf('や'), method.SubIndex);

            var card = new NameCardData { CoyoteSubIndexName = "を" };
            Assert.Equal("わ", card.CoyoteRowName);
        }
    }
}
