/*
 * Holds one element's stem and branch score totals and averages, a final score and a name; the
 * constructor sets only elementName.
 */
namespace WPF_8words_T2_Distributable.App_Code
{
    class oneScore
    {
        public string elementName;
        public int StemElementTotalScore = 0;
        public double StemElementAvgScore = 0.0;
        public int BranchElementTotalScore = 0;
        public double BranchElementAvgScore = 0.0;
        public double finalElementScore = 0.0;
        public string Five10GodName = "";
        public oneScore(string eName)
        {
            elementName = eName;
        }
    }
}
