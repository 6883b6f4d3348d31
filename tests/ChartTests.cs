/*
 * Checks chart building against fixed dates: pillars, ten gods, growth stages, NaYin, element
 * totals, the final share and the eight fortune pillars. The pillars helper joins the four
 * stem-branch pairs with spaces for comparison.
 */
using System;
using System.Linq;
using WPF_8words_T2_Distributable.App_Code;
using Xunit;

namespace WPF_8words_T2_Distributable.Tests
{
    public class ChartTests
    {
        private static string pillars(the4Stands t4s)
        {
            return string.Join(" ", new[] { t4s.yearStand, t4s.monthStand, t4s.dayStand, t4s.timeStand }.Select(s => s.stem + s.branch));
        }

        [Fact]
        public void ChartHoldsPillarsTenGodsStagesAndNaYin()
        {
            // Noon on 2000-01-01 falls before 立春, so the year pillar is 1999's.
            the4Stands t4s = new the4Stands(new DateTime(2000, 1, 1, 12, 0, 0));

            Assert.Equal("己卯 丙子 戊午 戊午", pillars(t4s));
            Assert.Equal("劫财", t4s.yearStand.theStem10God);
            Assert.Equal("偏印", t4s.monthStand.theStem10God);
            Assert.Equal("乙", t4s.yearStand.branchHiddenStem1);
            Assert.Equal("正官", t4s.yearStand.theBranch10God1);
            // 卯 holds one hidden stem, and the test expects XX for the missing second god.
            Assert.Equal("XX", t4s.yearStand.theBranch10God2);
            Assert.Equal(new[] { "沐浴", "胎", "帝旺" }, new[] { t4s.yearStand.branch12Gong, t4s.monthStand.branch12Gong, t4s.dayStand.branch12Gong });
            Assert.Equal(new[] { "城头土", "涧下水", "天上火" }, new[] { t4s.yearStand.standNaYin, t4s.monthStand.standNaYin, t4s.dayStand.standNaYin });
        }

        [Theory]
        // 午 splits 70+30; the final share 75% is exact.
        [InlineData(2000, 1, 1, 12, "土 360 比劫|火 240 印枭|木 100 官杀|水 100 财|金 0 食伤", 75)]
        // 丑 and 辰 split 60+30+10; 220 of 800 is 27.5%, rounded up.
        [InlineData(1984, 2, 4, 22, "土 220 比劫|火 0 印枭|木 190 官杀|水 380 财|金 10 食伤", 28)]
        public void ScoresSumStemsAndHiddenStemsByElement(int year, int month, int day, int hour, string expected, int finalScore)
        {
            the4Stands t4s = new the4Stands(new DateTime(year, month, day, hour, 0, 0));

            // This order differs from the cycle order in setScores and matches the expected
            // strings.
            string actual = string.Join("|", new[] { t4s.earthScore, t4s.fireScore, t4s.woodScore, t4s.waterScore, t4s.goldScore }
                .Select(s => s.elementName + " " + (s.StemElementTotalScore + s.BranchElementTotalScore) + " " + s.Five10GodName));
            Assert.Equal(expected, actual);
            Assert.Equal(finalScore, t4s.finalScore);
        }

        [Theory]
        [InlineData(true, "乙亥 甲戌 癸酉 壬申 辛未 庚午 己巳 戊辰", "正官 绝 山头火")]
        [InlineData(false, "丁丑 戊寅 己卯 庚辰 辛巳 壬午 癸未 甲申", "正印 养 涧下水")]
        public void FortunesRunFromTheMonthPillarByYearStemAndGender(bool isMale, string expected, string firstPillar)
        {
            // The year stem 己 is yin, so a man runs backward from 丙子 and a woman forward.
            theFortune10 tf10 = new theFortune10(new DateTime(2000, 1, 1, 12, 0, 0), isMale);

            Assert.Equal(expected, string.Join(" ", tf10.arrFortune10.Select(s => s.stem + s.branch)));
            oneStand first = tf10.arrFortune10[0];
            Assert.Equal(firstPillar, first.theStem10God + " " + first.branch12Gong + " " + first.standNaYin);
        }

        [Theory]
        // 立春 1984 fell on 4 February near 23:20 China Standard Time.
        [InlineData(1984, 2, 4, 22, "癸亥 乙丑 戊辰 癸亥")]
        [InlineData(1984, 2, 5, 0, "甲子 丙寅 己巳 甲子")]
        // From 23:00 the day is the next one.
        [InlineData(1990, 5, 15, 22, "庚午 辛巳 庚辰 丁亥")]
        [InlineData(1990, 5, 15, 23, "庚午 辛巳 辛巳 戊子")]
        public void YearAndMonthTurnAtLichunAndTheDayAt23(int year, int month, int day, int hour, string expected)
        {
            // At 23:00 the day turns to 辛巳, and the hour becomes 子 with its stem taken from the
            // new day.
            Assert.Equal(expected, pillars(new the4Stands(new DateTime(year, month, day, hour, 0, 0))));
        }
    }
}
