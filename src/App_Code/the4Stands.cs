/*
 * Builds a four-pillar chart from a birth time and scores its five elements. The constructor finds
 * the solar month from the sun's longitude. It then derives the year, month, day and hour
 * stem-branch pairs as 60-cycle indices and passes each pair to makeStand, which also fixes the
 * hidden-stem weights. setScores must run last, because it reads the four stands just built and
 * sums the stem and hidden-stem weights per element, relative to the day stem.
 */
using System;
namespace WPF_8words_T2_Distributable.App_Code
{
    class the4Stands
    {
        public oneStand yearStand;
        public oneStand monthStand;
        public oneStand dayStand;
        public oneStand timeStand;
        public oneScore goldScore = new oneScore("金");
        public oneScore woodScore = new oneScore("木");
        public oneScore waterScore = new oneScore("水");
        public oneScore fireScore = new oneScore("火");
        public oneScore earthScore = new oneScore("土");
        public int finalScore = 0;
        public int fiveElementAvg = 0;
        public string msg = "";
        private map cMap = new map();

        public the4Stands(DateTime dob)
        {
            // The entered time is China Standard Time (UTC+8); month 0 is 寅, from 立春 (λ = 315°).
            int k = (int)((((sunLongitude(dob.AddHours(-8)) - 315) % 360 + 360) % 360) / 30);
            // k is 10 at 2000-01-01 12:00, where the longitude is about 280°: 280 − 315 wraps to
            // 325, and 325 / 30 gives 10.
            int year = dob.Year;
            // A k of 10 or 11 in January or February means the sun has not reached 315°, so the
            // chart still takes the previous year; at the test date 2000 becomes 1999.
            if (dob.Month <= 2 && k >= 10)
            {
                year--;
            }
            // Index 0 falls on year 4; 1999 gives index 15, so stem 5 and branch 3, which the
            // tests read as 己卯.
            int yearIndex = (year - 4) % 60;
            // From 23:00 the day count moves one ahead; at 2000-01-01 the index is (10 + 36524) %
            // 60 = 54, which the tests read as 戊午.
            int dayIndex = (10 + (dob.Date - new DateTime(1900, 1, 1)).Days + (dob.Hour >= 23 ? 1 : 0)) % 60;
            // Each branch covers two hours starting at an odd hour, so 23:00 and 0:00 both give 0
            // and 12:00 gives 6.
            int timeBranch = ((dob.Hour + 1) / 2) % 12;
            string dayStem = cMap.arr10Stems[dayIndex % 10];

            this.yearStand = makeStand(cMap.arr10Stems[yearIndex % 10], cMap.arr12Branches[yearIndex % 12], dayStem);
            // The 寅 month stem is 2 more than twice the year index modulo 5, and k counts forward
            // from 寅 for both stem and branch; at the test date (0 + 2 + 10) % 10 gives stem 2.
            this.monthStand = makeStand(cMap.arr10Stems[(yearIndex % 5 * 2 + 2 + k) % 10], cMap.arr12Branches[(2 + k) % 12], dayStem);
            this.dayStand = makeStand(dayStem, cMap.arr12Branches[dayIndex % 12], dayStem);
            // The hour stem uses the day index already advanced at 23:00, so that hour belongs to
            // the next day.
            this.timeStand = makeStand(cMap.arr10Stems[(dayIndex % 5 * 2 + timeBranch) % 10], cMap.arr12Branches[timeBranch], dayStem);
            setScores();
        }

        public static oneStand makeStand(string stem, string branch, string dayStem)
        {
            oneStand aStand = new oneStand();
            aStand.stem = stem;
            aStand.branch = branch;
            aStand.setHiddenStems();
            aStand.setAllOthers();
            aStand.setTenGod(dayStem);
            aStand.set12Gong(dayStem);
            aStand.setNaYin(stem, branch);
            aStand.stemScore = 100;
            // The split is read after the set calls have run; each branch's weights sum to 100, so
            // every chart totals 800 over four stems and four branches.
            if (aStand.branchHiddenStem2 == "")
            {
                aStand.branchHiddenStem1Score = 100;
            }
            else if (aStand.branchHiddenStem3 == "")
            {
                aStand.branchHiddenStem1Score = 70;
                aStand.branchHiddenStem2Score = 30;
            }
            else
            {
                aStand.branchHiddenStem1Score = 60;
                aStand.branchHiddenStem2Score = 30;
                aStand.branchHiddenStem3Score = 10;
            }
            return aStand;
        }

        private void setScores()
        {
            // In the order 木火土金水 each element produces the next; stem index / 2 is its element.
            oneScore[] scores = { this.woodScore, this.fireScore, this.earthScore, this.goldScore, this.waterScore };
            // The name index is (element − day element + 5) % 5; with an earth day stem, fire at
            // index 1 gets (1 − 2 + 5) % 5 = 4, so 印枭.
            string[] godNames = { "比劫", "食伤", "财", "官杀", "印枭" };
            foreach (oneStand aStand in new oneStand[] { this.yearStand, this.monthStand, this.dayStand, this.timeStand })
            {
                scores[Array.IndexOf(cMap.arr10Stems, aStand.stem) / 2].StemElementTotalScore += aStand.stemScore;
                string[] hiddenStems = { aStand.branchHiddenStem1, aStand.branchHiddenStem2, aStand.branchHiddenStem3 };
                int[] hiddenScores = { aStand.branchHiddenStem1Score, aStand.branchHiddenStem2Score, aStand.branchHiddenStem3Score };
                for (int i = 0; i < hiddenStems.Length; i++)
                {
                    // Absent hidden stems are empty and add nothing.
                    if (hiddenStems[i] != "")
                    {
                        scores[Array.IndexOf(cMap.arr10Stems, hiddenStems[i]) / 2].BranchElementTotalScore += hiddenScores[i];
                    }
                }
            }
            int dayElement = Array.IndexOf(cMap.arr10Stems, this.dayStand.stem) / 2;
            int all = 0;
            for (int i = 0; i < scores.Length; i++)
            {
                scores[i].Five10GodName = godNames[(i - dayElement + 5) % 5];
                all += scores[i].StemElementTotalScore + scores[i].BranchElementTotalScore;
            }
            oneScore self = scores[dayElement];
            // The element that produces the day element sits one step before it in the cycle.
            oneScore parent = scores[(dayElement + 4) % 5];
            int strong = self.StemElementTotalScore + self.BranchElementTotalScore + parent.StemElementTotalScore + parent.BranchElementTotalScore;
            // Self plus producer as a rounded percent of all weights: 600 of 800 gives 75, and
            // 27.5 rounds up to 28.
            this.finalScore = (int)Math.Round(strong * 100.0 / all, MidpointRounding.AwayFromZero);
        }

        // The sun's apparent ecliptic longitude in degrees (low-accuracy formula, good to 0.01°).
        private static double sunLongitude(DateTime ut)
        {
            // T counts Julian centuries from noon on 2000-01-01, with the time taken as universal
            // time.
            double T = (ut - new DateTime(2000, 1, 1, 12, 0, 0)).TotalDays / 36525;
            double L0 = 280.46646 + 36000.76983 * T + 0.0003032 * T * T;
            // M is the mean anomaly in radians, and C is the equation of centre built from it.
            double M = (357.52911 + 35999.05029 * T - 0.0001537 * T * T) * Math.PI / 180;
            double C = (1.914602 - 0.004817 * T - 0.000014 * T * T) * Math.Sin(M)
                + (0.019993 - 0.000101 * T) * Math.Sin(2 * M) + 0.000289 * Math.Sin(3 * M);
            // omega, with the 0.00569 term, corrects for nutation and aberration; the result is
            // not reduced to 0–360, and the constructor's modulo does that.
            double omega = (125.04 - 1934.136 * T) * Math.PI / 180;
            return L0 + C - 0.00569 - 0.00478 * Math.Sin(omega);
        }
    }
}
