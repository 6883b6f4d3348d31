/*
 * Describes one stem-branch pair and derives its hidden stems, yin-yang flags, elements, ten-gods,
 * twelve-stage name and NaYin by scanning parallel lookup arrays on a private map. Callers set
 * stem and branch, then call the setters. setTenGod reads the hidden stems, so setHiddenStems must
 * run first. Lookups that find nothing keep their defaults or yield XX.
 */
using WPF_8words_T2_Distributable.App_Code;
namespace WPF_8words_T2_Distributable.App_Code
{
    class oneStand
    {
        public string stem = "";
        public string branch = "";
        public string branchHiddenStem1 = "";
        public string branchHiddenStem2 = "";
        public string branchHiddenStem3 = "";
        public int stemScore = 0;
        public int branchHiddenStem1Score = 0;
        public int branchHiddenStem2Score = 0;
        public int branchHiddenStem3Score = 0;
        public string stemAttribute = "";
        public string branchAttribute = "";
        public bool isStemYang = false;
        public bool isBranchYang = false;
        public string theStem10God = "XX";
        public string theBranch10God1 = "XX";
        public string theBranch10God2 = "XX";
        public string theBranch10God3 = "XX";
        public string branch12Gong = "";
        public string standNaYin = "";
        private map cMap = new map();
        /// <summary>
        /// Copies the hidden stems at the index where arr12Branches equals branch; the loop has no
        /// break, so a repeated branch would take the last index.
        /// </summary>
        public void setHiddenStems()
        {
            for (int i = 0; i < cMap.arr12Branches.Length; i++)
            {
                if (branch == cMap.arr12Branches[i])
                {
                    branchHiddenStem1 = cMap.hiddenStem1[i];
                    branchHiddenStem2 = cMap.hiddenStem2[i];
                    branchHiddenStem3 = cMap.hiddenStem3[i];
                }
            }
        }
        /// <summary>
        /// Fills yin-yang flags and elements by matching stem against arr10Stems and branch against
        /// arr12Branches by index; no match leaves the fields unchanged.
        /// </summary>
        public void setAllOthers()
        {
            for (int i = 0; i < cMap.arr10Stems.Length; i++)
            {
                if (stem == cMap.arr10Stems[i])
                {
                    isStemYang = cMap.arrStemYinYang[i];
                    stemAttribute = cMap.arrStem5Elements[i];
                }
            }
            for (int i = 0; i < cMap.arr12Branches.Length; i++)
            {
                if (branch == cMap.arr12Branches[i])
                {
                    isBranchYang = cMap.arrBranchYinYang[i];
                    branchAttribute = cMap.arrBranch5Elements[i];
                }
            }
        }
        /// <summary>
        /// Uses the day stem's index as the row for looking up the stem and all three hidden stems.
        /// </summary>
        public void setTenGod(string dayStem)
        {
            for (int i = 0; i < cMap.arr10Stems.Length; i++)
            {
                if (dayStem == cMap.arr10Stems[i])
                {
                    theStem10God = getTenGod(stem, i);
                    theBranch10God1 = getTenGod(branchHiddenStem1, i);
                    theBranch10God2 = getTenGod(branchHiddenStem2, i);
                    theBranch10God3 = getTenGod(branchHiddenStem3, i);
                }
            }
        }
        public void set12Gong(string dayStem)
        {
            branch12Gong = get12Gongs(dayStem);
        }
        /// <summary>
        /// Reads its arguments, not the stem and branch fields, which these parameters hide.
        /// </summary>
        public void setNaYin(string stem, string branch)
        {
            standNaYin = getNaYin(stem, branch);
        }
        /// <summary>
        /// Same row scan as getTenGod, but returns the column 0 to 9, or -1 on no match.
        /// </summary>
        private int getTenGodIndex(string branchHiddenStem, int index)
        {
            for (int i = index * 10; i < index * 10 + 10; i++)
            {
                if (branchHiddenStem == cMap.tenGodResult[i])
                    return (i % 10);
            }
            return -1;
        }
        private string getTenGod(string branchHiddenStem, int index)
        {
            // tenGodResult is read as ten rows of ten: day-stem index 2 scans entries 20 to 29,
            // and a match at 23 returns tenGod[3].
            for (int i = index * 10; i < index * 10 + 10; i++)
            {
                if (branchHiddenStem == cMap.tenGodResult[i])
                    return cMap.tenGod[i % 10];
            }
            return "XX";
        }
        private string get12Gongs(string dayStem)
        {
            for (int i = 0; i < cMap.arr10Stems.Length; i++)
            {
                for (int j = 0; j < cMap.twelveGong.Length; j++)
                {
                    // Selects the row whose column 0 is the day stem and returns the twelveGong
                    // name at the first column holding the branch.
                    if (dayStem == cMap.twelveGongResult[i, 0] && branch == cMap.twelveGongResult[i, j])
                    {
                        return cMap.twelveGong[j];
                    }
                }
            }
            return "XX";
        }
        private string getNaYin(string stem, string branch)
        {
            for (int i = 0; i < cMap.arrYearStands.Length; i++)
            {
                // Each arrYearStands entry is read as stem then branch in its first two
                // characters, so every entry needs at least two.
                if (stem == cMap.arrYearStands[i].Substring(0, 1))
                {
                    if (branch == cMap.arrYearStands[i].Substring(1, 1))
                    {
                        return cMap.arrNaYinName[i];
                    }
                }
            }
            return "XX";
        }
    }
}
